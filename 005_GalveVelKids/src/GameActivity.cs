/*
 * Launches the game on Android. On creation, the activity builds a Game1, shows the Android view
 * that the game exposes through its service container, and then starts the game.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace GalveVel.Kids
{
	/// <summary>
	/// Listing keyboard, orientation and screen-size changes in ConfigurationChanges lets the
	/// activity handle them itself. Otherwise Android would recreate it, running OnCreate again and
	/// building a second game.
	/// </summary>
	[Activity(
		Label = "Wee Kids Puzzle Free",
		MainLauncher = true,
		Icon = "@drawable/Icon", 
		Theme = "@android:style/Theme.NoTitleBar.Fullscreen",
		ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize,
		ScreenOrientation = ScreenOrientation.SensorLandscape,
		LaunchMode = LaunchMode.SingleInstance,
		AlwaysRetainTaskState = true
	)]
	public class GameActivity : GalveVel.Core.UI.Platform.AndroidGameActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// The game's own services hold the view it draws into, and this view becomes the
			// activity's content before Run starts the game.
			var g = new Game1();
			SetContentView((Android.Views.View)g.Services.GetService(typeof(Android.Views.View)));
			g.Run();
		}
	}
}
