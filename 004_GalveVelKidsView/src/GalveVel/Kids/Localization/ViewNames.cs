/*
 * Holds view identifiers as public string constants whose values equal their own names, e.g.
 * MainView holds "MainView", so callers can pass a view by identifier rather than a literal.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.Localization
{
	/// <summary>
	/// Because each value equals its name, nameof(ViewNames.MainView) yields the same string; as
	/// const members, the values are compiled into callers, which must be rebuilt after any change.
	/// </summary>
	public static class ViewNames
	{
		public const string BackgroundView = "BackgroundView";
		public const string LoadingView = "LoadingView";
		public const string MainView = "MainView";
		public const string SectionView = "SectionView";
		public const string ChapterView = "ChapterView";
		public const string PlayView = "PlayView";
		public const string PauseView = "PauseView";
		public const string HintView = "HintView";
		public const string LogoView = "LogoView";
		public const string VideoView = "VideoView";
		public const string CarouselView = "CarouselView";
		public const string WebView = "WebView";
		public const string StoreView = "StoreView";
		public const string AdsView = "AdsView";
	}
}
