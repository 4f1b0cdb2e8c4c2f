using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.Logic
{
	/// <summary>
	/// Runs named one-shot or repeated tasks from the game loop; times are in milliseconds.
	/// </summary>
	public class Scheduler
	{

		#region Private Members

		List<SchedulerTask> _tasks;

		#endregion

		#region Constructors

		public Scheduler()
		{

			_tasks = new List<SchedulerTask>();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Iterating a copy lets a task action register or remove tasks without breaking the loop.
		/// </summary>
		public void Update(GameTime gameTime)
		{

			// We need a copy of the tasks to avoid very weird
			// behaviors when we try to remove an item while iterating
			List<SchedulerTask> copyOfTasks = new List<SchedulerTask>(_tasks);

			// Execute and remove expired tasks
			foreach (SchedulerTask task in copyOfTasks)
			{

				// First, count down for the next execution
				task.Count(gameTime.ElapsedGameTime.TotalMilliseconds);

				// Then check whether the task is ready for the next execution
				if (task.Ready == true)
				{

					// Execute it!!!
					task.Execute();

					// Only tasks that just ran can expire, so removal happens right after
					// execution.
					if (task.Expired == true)
					{
						_tasks.Remove(task);
					}
				}
			}
		}

		/// <summary>
		/// Names are unique ignoring case; registering an existing name is silently ignored, even
		/// if its settings differ.
		/// </summary>
		public void RegisterTask(string name, float delay, bool repeated, int times, float interval, Action action)
		{

			// Lets check if we already have a task registered with
			// the given name
			if (_tasks.Count(t => String.Compare(name, t.Name, StringComparison.OrdinalIgnoreCase) == 0) > 0)
				// If so, do nothing
				return;

			SchedulerTask task = new SchedulerTask(name, delay, repeated, times, interval, action);

			_tasks.Add(task);
		}

		public void RemoveTask(string name)
		{

			// Lets try to retrieve the task with the given name
			SchedulerTask task = _tasks.SingleOrDefault(t => String.Compare(name, t.Name, StringComparison.OrdinalIgnoreCase) == 0);
			if (task == null)
				return;

			_tasks.Remove(task);
		}

		#endregion
	}
}
