/*
 * Loading screen whose LoadContent waits for pending async loads, asks the director for LoadState
 * and then holds for at least LoadScreenDuration. On its first Update it exits at once with
 * BackToHome.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.Helpers;
using GalveVel.Core.Logic;

namespace GalveVel.Core.View
{
    public class LoadingView : GameView
    {

        #region Declarations

        /// <summary>
        /// Minimum load time, in milliseconds.
        /// </summary>
        public const float LoadScreenDuration = 2500.0f;

        #endregion

        #region Interface

        public LoadingView(GameDirector director):
            base(director)
        {

        }

        #region Public Methods

        public override void LoadContent()
        {
            var beginTime = DateTime.Now;

            if(GameContext.Current.AsyncLoader != null)
                GameContext.Current.AsyncLoader.WaitUntilAllTasksEnd();
            _gameDirector.DoAction(DirectorAction.LoadState);

            var endTime = DateTime.Now;

            // Example: if the work took 900 ms, the thread sleeps 1600 ms; if it took over 2500
            // ms, there is no sleep.
            var waitTime = LoadScreenDuration - (float)(endTime - beginTime).TotalMilliseconds;
            if(waitTime > 0)
            {
                System.Threading.Thread.Sleep((int)waitTime);
            }
              
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            // The overload with two bools is chosen, so the view is removed without a transition
            // and BackToHome runs right away.
            this.Exit(DirectorAction.BackToHome, false, true);
            base.Update(gameTime);
        }

        #endregion

        #endregion

    }
}
