/*
 * Builds an ordered list of component calls. Call<TComponent> looks the component up in the shared
 * ComponentStore, wraps it in a PipelineCall with no setters and appends it. It returns the same
 * pipeline, so calls can be chained.
 */
using GalveVel.Core;
using System;

namespace GalveVel.Core.View
{
	public class SetList : System.Collections.ObjectModel.Collection<Action<ViewComponent>>
	{
		
	}

	public class PipelineCall
	{
		public ViewComponent Component { get; set; }
		public SetList Setters { get; set; }

		public PipelineCall()
		{

		}
	}

	public class ViewPipeline : System.Collections.ObjectModel.Collection<PipelineCall>
	{
		private ComponentStore _componentStore;

		public ViewPipeline(ComponentStore store)
		{
			this._componentStore = store;
		}

		/* PIPELINE FILTERS */
		public ViewPipeline InPipeline(ViewPipelineType pipeline)
		{
			// Returns the store's pipeline, not this one, so later chained calls add to that
			// instance.
			return this._componentStore.InPipeline(pipeline);
		}

		/* PIPELINE INVOKERS */
		public ViewPipeline Call<TComponent>() where TComponent : ViewComponent
		{
			ViewComponent component = this._componentStore.GetComponent<TComponent>();
			PipelineCall call = new PipelineCall()
			{
				Component = component,
				Setters = null
			};

			this.Add(call);

			return this;
		}
	}
}
