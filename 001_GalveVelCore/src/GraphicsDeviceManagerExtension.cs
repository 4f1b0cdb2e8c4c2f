#region Using Directives

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

namespace GalveVel.Core
{
	/// <summary>
	/// Extension methods over GraphicsDeviceManager that set up the display before the device is
	/// created.
	/// </summary>
	public static class GraphicsDeviceManagerExtension
	{
		/// <summary>
		/// Asks for a back buffer as large as the display's current mode, turned to match the
		/// supported orientations: wider than tall for landscape only, taller than wide for
		/// portrait only.
		/// </summary>
		/// <param name="isFullScreen">Whether the game takes the whole screen.</param>
		/// <param name="supportedOrientations">The orientations the game can be shown in.</param>
		public static void UseOptimalDisplayMode(this GraphicsDeviceManager graphics, bool isFullScreen, DisplayOrientation supportedOrientations)
		{
			DisplayMode mode = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode;

			int width = mode.Width;
			int height = mode.Height;

			const DisplayOrientation landscape = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight;
			const DisplayOrientation portrait = DisplayOrientation.Portrait | DisplayOrientation.PortraitDown;

			bool isLandscapeOnly = (supportedOrientations & landscape) != 0 && (supportedOrientations & portrait) == 0;
			bool isPortraitOnly = (supportedOrientations & portrait) != 0 && (supportedOrientations & landscape) == 0;

			if ((isLandscapeOnly && height > width) || (isPortraitOnly && width > height))
			{
				int swap = width;
				width = height;
				height = swap;
			}

			graphics.IsFullScreen = isFullScreen;
			graphics.SupportedOrientations = supportedOrientations;
			graphics.PreferredBackBufferWidth = width;
			graphics.PreferredBackBufferHeight = height;
		}
	}
}
