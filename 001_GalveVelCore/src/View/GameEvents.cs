/*
 * Event argument types for game view notifications. A view switch carries the previous and current
 * GameView, adding a view carries its ViewBehaviour and an argument array, a state event carries a
 * GameState, and a status change carries no data.
 */
using System;

using GalveVel.Core.Logic;

namespace GalveVel.Core.View
{
	public class GameStatusChangeEventArgs : EventArgs
	{
		public GameStatusChangeEventArgs()
		{
		}
	}

	public class GameViewChangeEventArgs : EventArgs
	{
		public GameViewChangeEventArgs(GameView previousView, GameView currentView)
		{
			this.PreviousView = previousView;
			this.CurrentView = currentView;
		}

		public GameView PreviousView { get; set; }

		public GameView CurrentView { get; set; }
	}

	public class GameViewAddEventArgs : EventArgs
	{
		public GameViewAddEventArgs(ViewBehaviour behaviour, Object[] arguments)
		{
			this.Behaviour = behaviour;
			this.Arguments = arguments;
		}

		public ViewBehaviour Behaviour { get; set; }

		public Object[] Arguments { get; set; }
	}

	public class GameStateHandleEventArgs : EventArgs
	{
		public GameStateHandleEventArgs(GameState state)
		{
			this.State = state;
		}

		public GameState State { get; set; }
	}
}
