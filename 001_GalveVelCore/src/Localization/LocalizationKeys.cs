namespace GalveVel.Core.Localization
{
	#region Using Statements

	using System;

	#endregion

	/// <summary>
	/// This abstract class has a constant for each entry of the localization dictionary used by the game.
	/// If you want to expand the localization entries please open this file and add them here.
	/// </summary>
	public abstract class LocalizationKeys
	{
		/// <summary>
		/// Each constant's value equals its name, and it is used as a lookup key into the
		/// dictionary. Renaming a value breaks the existing translations for that entry.
		/// </summary>
		public const String RateYes = "RateYes";

		public const String RateNo = "RateNo";

		public const String RateLater = "RateLater";

		#region Constructor

		/// <summary>
		/// The class is abstract and its constructor is protected, so it can only be used as a
		/// holder of constants or subclassed.
		/// </summary>
		protected LocalizationKeys()
		{
		}

		#endregion

		#region Constants

		public const String BuyGame = "BuyGame";

        public const String Cancel = "Cancel";

        public const String Continue = "Continue";

        public const String GameLoadingMessage1 = "GameLoadingMessage1";

        public const string GameLoadingMessage2 = "GameLoadingMessage2";

        public const String HiscoreSendFail = "HiscoreSendFail";

        public const String Later = "Later";

        public const String Ok = "Ok";

		public const String PlayGame = "PlayGame";

		#endregion
	}
}
