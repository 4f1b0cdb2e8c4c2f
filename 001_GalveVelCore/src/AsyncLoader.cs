#region Using Directives

using GalveVel.Core.Helpers;
using GalveVel.Core.Render;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

#endregion

namespace GalveVel.Core
{
    /// <summary>
    /// Represents the object responsible for loading all game resources
    /// and builds a strongly typed resource library containing all loaded
    /// resources divided in contexts matching game logic.
    /// </summary>
    public class AsyncLoader
    {
		#region Private Members

        /// <summary>
        /// The end-point resource library for load operations.
        /// </summary>
        private ResourceLibrary _resourceLibrary;

        /// <summary>
        /// The wait handle events for spawned threads.
        /// </summary>
        private List<ManualResetEvent> _resetEvents;

        /// <summary>
        /// The primary thread' load task.
        /// </summary>
        private Action<ResourceLibrary> _primaryTask;

        /// <summary>
        /// The secondary threads' loading tasks.
        /// </summary>
        private List<Action<ResourceLibrary>> _secondaryTasks;

        /// <summary>
        /// The list of contexts loaded by this object.
        /// </summary>
        private List<string> _contexts;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of <c>AsyncLoader</c> type.
        /// </summary>
		internal AsyncLoader(ResourceLibrary resourceLibrary)
        {
            _resourceLibrary = resourceLibrary;
            _resetEvents = new List<ManualResetEvent>();
            _secondaryTasks = new List<Action<ResourceLibrary>>();
            _contexts = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of <c>AsyncLoader</c> type.
        /// </summary>
        internal AsyncLoader()
            : this(GameContext.Current.Resources)
        {
        }

		#endregion

		#region Public Methods

		/// <summary>
		/// Creates a new instance of <c>AsyncLoader</c> type.
		/// </summary>
		public static AsyncLoader CreateLoader()
		{
			return new AsyncLoader();
		}

		/// <summary>
        /// Provides access to the list of contexts loaded by this object.
        /// </summary>
        public IEnumerable<string> LoadedContexts { get { return _contexts.AsEnumerable(); } }

        /// <summary>
        /// Prepares a context for load tasks by this object.
        /// </summary>
        public AsyncLoader PrepareContext(string context)
        {
            if(string.IsNullOrWhiteSpace(context))
                context = "@CommonContext";

            if(!_contexts.Contains(context))
            {
                _contexts.Add(context);

                // A context goes to the resource library only the first time its name is seen
                // here, so repeat calls are harmless.
                _resourceLibrary.CreateContext(context);
            }

            return this;
        }

        /// <summary>
        /// Adds a load task to the pool of task assigned to this object.
        /// </summary>
        public AsyncLoader AddLoadTask(ThreadContext context, Action<ResourceLibrary> task)
        {
            // A null task is ignored and the chain carries on.
            if(task == null)
                return this;

            // A context that is neither Primary nor Secondary adds nothing.
            if(context == ThreadContext.Primary)
            {
                if(_primaryTask != null)
                    throw new InvalidOperationException("Loader can handle only one primary task.");

                _primaryTask = task;
            }
            else if(context == ThreadContext.Secondary)
            {
                // Events and tasks are added as pairs, so index k always links a task to its own
                // event.
                var resetEvent = new ManualResetEvent(false);

                _resetEvents.Add(resetEvent);
                _secondaryTasks.Add(task);
            }

            return this;
        }

        /// <summary>
        /// Executes all tasks assigned to this object.
        /// </summary>
        public void ExecuteAllTasks()
        {
            for(int i = 0; i < _secondaryTasks.Count; i++)
			{
				// The index is passed as state rather than captured, so each work item sees its
				// own i and not the value left when the loop ends.
				ThreadPool.QueueUserWorkItem(state =>
                {
                    int k = (int)state;

					Action<ResourceLibrary> task = _secondaryTasks[k];
					ManualResetEvent resetEvent = _resetEvents[k];

                    // The event is set even if a task throws, so the wait below does not run to
                    // its timeout.
                    try
                    {
                        task(_resourceLibrary);
                    }
                    catch(Exception)
                    {
                    }
                    finally
                    {
                        resetEvent.Set();
                    }
                }, i);
            }
        }

        /// <summary>
        /// Executes primary thread task and waits until all secondary threads
        /// are done with theirs jobs.
        /// </summary>
        public AsyncLoader WaitUntilAllTasksEnd()
        {
            // The primary task runs on the calling thread while the secondary ones run in the
            // pool.
            if(_primaryTask != null)
                _primaryTask(_resourceLibrary);

			if (_resetEvents.Count > 0)
			{
				// We wait for all thread reset event handles with an overall timeout of
				// 30 seconds, so a stuck thread cannot block the load operation forever.
				WaitHandle.WaitAll(_resetEvents.ToArray(), 30000);
			}

            // Clearing lets the same loader take a new set of tasks. The events are never
            // disposed.
            _primaryTask = null;
            _secondaryTasks.Clear();
			_resetEvents.Clear();

			return this;
        }

        #endregion
    }
}
