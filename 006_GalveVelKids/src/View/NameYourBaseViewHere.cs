/*
 * Sets up a view whose UserInterface component runs in the input, update and draw pipelines and
 * whose AudioSystem runs only in draw. Menu cancel exits the view, and every other lifecycle
 * override simply defers to the base view.
 */
using System;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Render;
using GalveVel.Core.Input;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class NameYourBaseViewHere : GameView 
	{
		public NameYourBaseViewHere(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			// Registers each component, then each InPipeline call selects the pipeline that the
			// following Call entries join.
			this.Components
				.Register<UserInterface>()
                .Register<AudioSystem>()
				.InPipeline(ViewPipelineType.HandleInput)
				.Call<UserInterface>()
				.InPipeline(ViewPipelineType.Update)
				.Call<UserInterface>()
				.InPipeline(ViewPipelineType.Draw)
				.Call<UserInterface>()
                .Call<AudioSystem>();
			
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			base.LoadControls();
		}

		public override void Resume()
		{
			base.Resume();
		}

		public override void Suspend()
		{
			base.Suspend();
		}

		public override void Prepare()
		{
			base.Prepare();
		}

		public override void Entering()
		{
			base.Entering();
		}

		public override void Entered()
		{
			base.Entered();
		}

		public override void Exiting()
		{
			base.Exiting();
		}

		public override void Exited()
		{
			base.Exited();
		}

		public override void HandleInput(InputController input)
		{	
			PlayerIndex player;
            if (input.IsMenuCancel(null, out player))
			{
				// Exit is requested first, and base.HandleInput still runs for this frame.
				this.Exit();
			}

			base.HandleInput(input);
		}

		public override void Update(GameTime gameTime)
		{
            base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
            base.Draw(gameTime);
		}
	}
}
