/*
 * Drives timed animations of entities: each XAction waits Delay seconds, then over Duration
 * seconds receives its progress from 0 to 1, with optional callbacks at the start and the end.
 * Update must run once per frame; it reads elapsed seconds from GameContext.Current, advances
 * every action on a snapshot and removes finished ones after the loop, so callbacks may add or
 * remove actions without disturbing the iteration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using GalveVel.Kids.Logic;

namespace GalveVel.Core.Logic
{
	// Represents an entity action
	public class XAction<T> where T : class
	{

		#region Internal Members

		/// <summary>
		/// Seconds this action has been updated, counted from zero and including the delay.
		/// </summary>
		internal float Age;

		#endregion

		#region Public Members

		public T Entity;

		public float Duration;
		public float Delay;
        public Action<T> Begin;
		public Action<T, float> Action;
		public Action<T> Completed;

		#endregion
	}

	// Provides an entity action manager to control updates
	// with various behaviors its entities
	public class XActionHandler<T> where T : class
	{

		#region Private Memebers

		private List<XAction<T>> _actions;

		private List<XAction<T>> _actionsToRemove;
		private List<XAction<T>> _actionsToUpdate;

		#endregion
		
		#region Constructors

		public XActionHandler()
		{

			_actions = new List<XAction<T>>(1000);

			_actionsToRemove = new List<XAction<T>>(_actions.Count);
			_actionsToUpdate = new List<XAction<T>>(_actions.Count);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// A null action is rejected before anything is added to the list.
		/// </summary>
		public U AddAction<U>(U entityAction) where U : XAction<T>
		{
			if (entityAction == null)
				throw new Exception("CAZZO");
			_actions.Add(entityAction);

			return entityAction;
		}

		public XAction<T> AddAction(T entity, float duration, Action<T, float> action, Action<T> onCompleted = null, float delay = 0)
		{

			return this.AddAction<XAction<T>>(new XAction<T>
			{
				Age = 0,
				Entity = entity,
				Duration = duration,
				Delay = delay,
				Action = action,
				Completed = onCompleted,
			});
		}

		public XAction<T> AddAction(float duration, Action<T, float> action, Action<T> onCompleted = null, float delay = 0)
		{

			return this.AddAction(default(T), duration, action, onCompleted, delay);
		}

		public bool RemoveAction(XAction<T> entityAction)
		{

			return _actions.Remove(entityAction);
		}

		public void Clear()
		{

			_actions.Clear();
		}

		public void Clear(T e)
		{

			// Entities match by reference, since T is a class.
			_actions.RemoveAll(a => a.Entity == e);
		}

		public bool IsExecutingAction(XAction<T> entityAction)
		{

			return _actions.Contains(entityAction);
		}

		public void Update()
		{

			float elapsedSeconds = (float)GameContext.Current.GameTime.ElapsedGameTime.TotalSeconds;

			_actionsToUpdate.Clear();
			_actionsToUpdate.AddRange(_actions);

			// Update our running actions
			foreach (var entityAction in _actionsToUpdate.ToArray())
			{

				// Computed before this frame's time is added, so it is true only if the delay had
				// already passed on an earlier update; this makes Begin fire on exactly one frame.
				var post = entityAction.Age > 0 && entityAction.Age >= entityAction.Delay;
				entityAction.Age += elapsedSeconds;

				// Example: Delay 0.5, Duration 2 and Age 1.5 give progress 0.5; before the delay
				// the value is negative and nothing runs.
				var age = (entityAction.Age - entityAction.Delay) / entityAction.Duration;
				if (age >= 0)
				{

					if (!post && entityAction.Begin != null)
						entityAction.Begin(entityAction.Entity);

					var act = entityAction.Action;
					if (act != null)
						act(entityAction.Entity, MathHelper.Clamp(age, 0, 1));

					if (age >= 1)
					{
						_actionsToRemove.Add(entityAction);
						// Completed runs in the same frame as the final progress call, before the
						// action leaves the list.
						if (entityAction.Completed != null)
							entityAction.Completed(entityAction.Entity);
					}
				}
			}

			// DO we need some entity action removal
			foreach (var entityAction in _actionsToRemove)
			{
				_actions.Remove(entityAction);
            }

            _actionsToRemove.Clear();
		}

		#endregion
	}
}
