/*
 * Wraps the platform scoring provider with login, logout, leaderboard and hiscore calls. Every
 * call does nothing unless Configure found a provider, and the leaderboard and hiscore calls also
 * need IsAuthenticated, which only code in this assembly can set; when a call returns early its
 * callback is not invoked. Stored credentials live in user settings under the Gaming keys and are
 * reread whenever DefaultCredentials is read.
 */
using System;

using GalveVel.Core.Helpers;
using GalveVel.Core.Services;

namespace GalveVel.Core.Logic
{
    public class GameScoring : GameService<ScoringServiceProvider>
    {
        #region Private Members

		private PlayerCredentials _defaultCredentials;

		private bool _isAuthenticating;

		private bool _isAuthenticated;
		
		#endregion

		#region Constructor

		public GameScoring()
			: base()
		{
		}

		#endregion

		#region Public Properties

		public PlayerCredentials DefaultCredentials
		{
			// Rereads username and password from user settings on every read, overwriting anything
			// assigned to the returned object.
			get 
			{ 
				if(_defaultCredentials == null)
					_defaultCredentials = new PlayerCredentials();

				_defaultCredentials.Username = UserSettings.GetStringValue("Gaming.Username");
				_defaultCredentials.Password = UserSettings.GetStringValue("Gaming.Password");

				return _defaultCredentials;
			}
		}

		public bool IsAuthenticating
		{
			get { return _isAuthenticating; }
			internal set { _isAuthenticating = value; }
		}

		public bool IsAuthenticated
		{
			get { return _isAuthenticated; }
			internal set { _isAuthenticated = value; }
		}

		#endregion

		#region Public Methods

		public void AskPlayerToLogIn()
		{
			if (!IsConfigured)
				return;

			if (_isAuthenticating)
				return;

			// Focus is taken from the game before the provider shows its login; DismissPlayerLogin
			// gives it back.
			GameContext.Current.LostFocus();

			Provider.AskPlayerToLogIn();
		}

		public void DismissPlayerLogin()
		{
			if (!IsConfigured)
				return;

			if (_isAuthenticating)
				return;

			GameContext.Current.GetFocus();

			Provider.DismissPlayerLogin();
		}

		public void LogInPlayer(string username, string password, Action<string> callback)
		{
			if (!IsConfigured)
				return;

			if (_isAuthenticating)
				return;

			// Authentication is cleared before the blank check, so blank credentials leave the
			// player logged out without calling the provider or the callback.
			_isAuthenticated = false;

			if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(password))
				return;

			Provider.LogInPlayer(username, password, callback);
		}

		public void LogoutPlayer(Action<string> callback)
		{
			if (!IsConfigured)
				return;

			_isAuthenticated = false;

			// Only the password is wiped, both in the cached object and in settings; the username
			// is kept.
			if (_defaultCredentials != null)
				_defaultCredentials.Password = String.Empty;
			UserSettings.SetStringValue("Gaming.Password", String.Empty);

			Provider.LogoutPlayer(callback);
		}

		public void RequestHiscores(string leaderboardId, string orderBy, string direction, DateTime? fromDate, DateTime? toDate, int pageStart, int pageSize, Action<ScoringPoints[], string> callback)
		{
			if (!IsConfigured)
				return;

			if (!_isAuthenticated)
				return;

			Provider.RequestHiscores(leaderboardId, orderBy, direction, fromDate, toDate, pageStart, pageSize, callback);
		}

		public void ShowLeaderboard(string leaderboardId, Action<string> callback)
		{
			if (!IsConfigured)
				return;

			if (!_isAuthenticated)
				return;

			Provider.ShowLeaderboard(leaderboardId, callback);
		}

		public void SubmitHiscore(string leaderboardId, int value, Action<string> callback)
		{
			if (!IsConfigured)
				return;

			if (!_isAuthenticated)
				return;

			Provider.SubmitHiscore(leaderboardId, value, callback);
		}

		#endregion
	}
}
