/*
 * Defines the game class for this app by deriving from KidsGame. Its constructor sets the display
 * to landscape, sets the interstitial ad id, turns on in-app purchase mode and then calls
 * Configure with a product id, an empty string and store settings.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Kids.Services;

namespace GalveVel.Kids
{
	public class Game1 : KidsGame
    {
		public Game1()
        {
			// The two orientation flags are OR-ed, so the screen may use either landscape side.
			base.GraphicsDeviceManager.UseOptimalDisplayMode(
				true, 
				Microsoft.Xna.Framework.DisplayOrientation.LandscapeLeft | Microsoft.Xna.Framework.DisplayOrientation.LandscapeRight
			);
			AdsManager.InterstitialAdMobId = "YOUR_ADMOB_INTERSTITIAL_ID";

			// This flag is set before Configure is called.
			base.IsInAppPurchaseMode = true;
			this.Configure(
				"com.meldelor.WeeKids.PuzzleFree", 
				string.Empty,
				new StoreServiceSettings
				{
					PlatformProvider = "Default"
				}
			);
		}
	}
}
