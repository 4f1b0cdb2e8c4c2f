/*
 * Keeps the view components of one GameView: it creates them by type, looks them up by type or by
 * name, and groups them into pipelines per ViewPipelineType. Register<T> builds a component with
 * the view as its constructor argument and hands it to AddComponent. AddComponent refuses
 * duplicates and records the component under its type name and its base type name. Configure
 * returns a ComponentConfigurator whose Set, Register and InPipeline calls go back to the same
 * store, so setup can be written as one chain, such as
 * Register<A>().Configure<A>().Set(...).InPipeline(...).
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.View
{
	/// <summary>
	/// Holds one component together with its store, so fluent calls can set that component's
	/// properties and then go on to register or configure others.
	/// </summary>
	public class ComponentConfigurator<TComponent> where TComponent:ViewComponent
	{
		private ComponentStore _store;
		private TComponent _component;

		public ComponentConfigurator(ComponentStore store, TComponent component)
		{
			this._store = store;
			this._component = component;
		}

		public ComponentStore Store
		{
			get { return _store; }
		}

		public TComponent Component
		{
			get { return _component; }
		}

		public ComponentConfigurator<T> Configure<T>() where T:ViewComponent
		{
			// Moves the chain to another component already in the store. If no component of type T
			// was registered, the component is null, and Set would then pass null to its setter.
			T component = (T)this.Store.GetComponent<T>();

			return new ComponentConfigurator<T>(_store, component);
		}

		public ComponentConfigurator<TComponent> Set(Action<TComponent> setter)
		{
			setter(_component);

			return this;
		}

		public ComponentStore Register<T>() where T:ViewComponent
		{
			return this.Store.Register<T>();
		}

		public ViewPipeline InPipeline(ViewPipelineType pipeline)
		{
			return this.Store.InPipeline(pipeline);
		}
	}

	public class ComponentStore
	{
		#region Components names

		/// <summary>
		/// Look-up keys for GetComponent(string), which matches them against the type names and
		/// base type names that AddComponent records.
		/// </summary>
		public const string AudioSystem = "AudioSystem";
		public const string DebugConsole = "DebugConsole";
		public const string LaserSystem = "LaserSystem";
		public const string ParticleSystem = "ParticleSystem";
		public const string UserInterface = "UserInterface";
		public const string WorldScene = "WorldScene";

		#endregion

		private GameView _gameView;

		private ViewComponent _toConfigure;

		private readonly List<ViewComponent> _components;

		private readonly Dictionary<String, ViewComponent> _typetable;
		private readonly Dictionary<ViewPipelineType, ViewPipeline> _pipelines;

		public ComponentStore(GameView view)
		{
			this._gameView = view;
			this._toConfigure = null;

			this._components = new List<ViewComponent>();
			this._typetable = new Dictionary<string, ViewComponent>();
			this._pipelines = new Dictionary<ViewPipelineType, ViewPipeline>();
		}

		public ViewComponent GetComponent(String name)
		{
			if (!_typetable.ContainsKey(name))
				return null;

			return _typetable[name];
		}

		public ViewComponent GetComponent<TComponent>()
			where TComponent: ViewComponent
		{
			// SingleOrDefault returns null when no component is a TComponent and throws when more
			// than one is.
			return this._components.SingleOrDefault(c => c is TComponent);
		}

		public IEnumerable<ViewComponent> GetComponents()
		{
			foreach (var component in this._components)
				yield return component;
		}

		public IEnumerable<ViewComponent> GetComponents(ViewPipelineType pipeline)
		{
			// If no pipeline has been set up for this type, every component is returned in
			// registration order. Otherwise only the components of the pipeline's calls are
			// returned, in pipeline order.
			if (!this._pipelines.ContainsKey(pipeline))
			{
				foreach (var component in this._components)
					yield return component;

				yield break;
			}
			
			var pcs = from p in this._pipelines[pipeline] select p.Component;
			foreach (var component in pcs)
				yield return component;
		}

		public IEnumerable<PipelineCall> GetCalls(ViewPipelineType pipeline)
		{
			if (!this._pipelines.ContainsKey(pipeline))
				yield break;

			foreach (var call in this._pipelines[pipeline])
				yield return call;
		}

		public void RemoveComponent<TComponent>(Type type)
			where TComponent : ViewComponent
		{
			ViewComponent component = this.GetComponent<TComponent>();

			if (component == null)
				return;

			this._components.Remove(component);
		}

		public ComponentStore Register<TComponent>()
			where TComponent: ViewComponent
		{
			// TComponent needs a public constructor that takes the GameView, as UserInterface has.
			// If AddComponent rejects the new instance, it is dropped with no error.
			ViewComponent component = (ViewComponent)Activator.CreateInstance(typeof(TComponent), _gameView);

			AddComponent(component);

			return this;
		}

		public ComponentConfigurator<TComponent> Configure<TComponent>() 
			where TComponent: ViewComponent
		{
			TComponent component = (TComponent)this.GetComponent<TComponent>();

			return new ComponentConfigurator<TComponent>(this, component);
		}

		public ViewPipeline InPipeline(ViewPipelineType pipeline)
		{
			// A pipeline is created on the first request for its type, and later requests return
			// that same instance.
			if (!this._pipelines.ContainsKey(pipeline))
			{
				ViewPipeline p = new ViewPipeline(this);
				this._pipelines.Add(pipeline, p);
			}

			return this._pipelines[pipeline];
		}
		#region Helper methods

		public void AddComponent(ViewComponent component)
		{
			// A component is skipped if the same instance is already held, or if a held component
			// answers IsType for its type.
			if (_components.Contains(component))
				return;

			Type type = component.GetType();

			if (_components.SingleOrDefault(c => c.IsType(type)) != null)
				return;

			_components.Add(component);

			// The first component recorded under a name keeps it. A later component whose type or
			// base type has the same name is not reachable through GetComponent(string).
			if (!this._typetable.ContainsKey(type.Name))
				this._typetable.Add(type.Name, component);

			if (!this._typetable.ContainsKey(type.BaseType.Name))
				this._typetable.Add(type.BaseType.Name, component);
		}

		#endregion
	}
}
