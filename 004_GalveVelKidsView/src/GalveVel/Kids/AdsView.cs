/*
 * Shows an advertisement when its controls load. Once the ad manager reports the ad closed, it
 * either moves the current player to the next level or closes the view, depending on the
 * constructor flag. The close callback only sets a flag, and the action itself happens in Update
 * on the game loop.
 */
namespace GalveVel.Kids
{
	using Microsoft.Xna.Framework;
	
	using GalveVel.Core;
	using GalveVel.Core.View;
	using GalveVel.Core.Input;

	using GalveVel.Kids.Logic;
	using GalveVel.Kids.Services;
	
	public class AdsView : GameView
	{
		#region Fields

		bool _mustExit;
		bool _goToNextLevel;

		#endregion
		
		#region Constructor

		public AdsView(GameDirector director, bool goToNextLevel)
			:base(director)
		{
			_goToNextLevel = goToNextLevel;
		}
		
		#endregion
		
		public override void LoadContent()
		{
			base.LoadContent();
		}

		public override void LoadControls()
		{
			// First of all let's display the ad view
            AdsManager.ShowAd(AdsClosed);
			
			base.LoadControls();
		}
		
		public override void Reset()
		{
			base.Reset();
		}
		
		public override void Resume()
		{
			base.Resume();
		}

		public override void Update(GameTime gameTime)
		{
			// Il bug del ritorno dall'ad sta nel fatto che la chiamata
			// della draw consuma 2 secondi circa
            if (AdsManager.IsAdsVisible)
            {
                // Drawing is skipped for every frame in which the ad is on screen.
                Director.Game.SuppressDraw();
            }

            if (_mustExit)
            {
                if (_goToNextLevel)
                {
                    // Assumes the context's player is a Player, since the as-cast yields null
                    // otherwise.
                    Player p = GameContext.Current.Player as Player;
                    p.GoToNextLevel();
                }
                else
                    Exit();
            }

			base.Update(gameTime);
		}
		
		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);
		}
		
		public override void Close()
		{
            base.Close();
		}
		
		#region Event Handlers
		
		/// <summary>
		/// Callback given to AdsManager.ShowAd; it only marks the view so that the next Update
		/// acts.
		/// </summary>
		private void AdsClosed()
		{
            _mustExit = true;
        }

        #endregion
	}
}
