/*
 * Abstract contract for a leaderboard backend over GameScoring: subclasses submit and fetch
 * scores, show leaderboards and handle player login, reporting results through callbacks.
 */
using System;
using GalveVel.Core.Logic;

namespace GalveVel.Core.Services
{
	public abstract class ScoringServiceProvider : GameServiceProvider<GameScoring, ScoringServiceSettings>
	{
		public ScoringServiceProvider(GameScoring service, ScoringServiceSettings settings)
			: base(service, settings)
		{			
		}

		public abstract void SubmitHiscore(string leaderboardId, int value, Action<string> callback);
		
		public abstract void RequestHiscores(
			string leaderboardId,
			string orderBy,
			string direction,
			DateTime? fromDate,
			DateTime? toDate,
			int pageStart,
			int pageSize,
			Action<ScoringPoints[], string> callback);

		public abstract void ShowLeaderboard(
			string leaderboardId,
			Action<string> callback);

		public abstract void LogInPlayer(string username, string password, Action<string> callback);
		
		public abstract void LogoutPlayer(Action<string> callback);

		/// <summary>
		/// Unlike the other operations, these two take no callback.
		/// </summary>
		public abstract void AskPlayerToLogIn();

		public abstract void DismissPlayerLogin();
	}
}
