/*
 * Carries a MarketServiceProvider attribute that tags this ScoringServiceProvider subclass with
 * MarketReferrals.Android and "Google". It is built from a GameScoring service and its
 * ScoringServiceSettings, which the constructor hands unchanged to the base class. Logout finishes
 * immediately by invoking the caller's callback.
 */
namespace GalveVel.Core.Services
{
    using System;

    using GalveVel.Core.Logic;

    /// <summary>
    /// Specifies the service provide class for the PlayGame service; this class is a concrete implementation 
    /// of the <see cref="T:GameScoring"/> service on Android for the Google PlayGame.
    /// </summary>
    [MarketServiceProvider(MarketReferrals.Android, "Google")]
    public class PlayGameServiceProvider : ScoringServiceProvider
    {
        

        /// <summary>
        /// Passes the GameScoring service and settings through to ScoringServiceProvider; this
        /// class adds no fields.
        /// </summary>
        public PlayGameServiceProvider(
            GameScoring service,
            ScoringServiceSettings settings
        )
            : base(service, settings)
        {
            
        }

        public override void AskPlayerToLogIn()
        {
            
        }

        public override void DismissPlayerLogin()
        {
            
        }

        public override void LogInPlayer(
            string username,
            string password, 
            Action<string> callback
        )
        {        

            
        }

        public override void LogoutPlayer(Action<string> callback)
        {  
            // A null callback is allowed and simply skipped. Otherwise the callback is called
            // once, synchronously and before LogoutPlayer returns, with a null string argument, so
            // callers waiting on it continue right away.
            if (callback != null)
                callback(null);
        }
        
        public override void RequestHiscores(
            string leaderboardId,
            string orderBy,
            string direction,
            DateTime? fromDate,
            DateTime? toDate,
            int pageStart,
            int pageSize,
            Action<ScoringPoints[], string> callback
        )
        {
                
        }

        public override void ShowLeaderboard(string leaderboardId, Action<string> callback)
        {
            
        }         

        public override void SubmitHiscore(string leaderboardId, int value, Action<string> callback)
        {
            
        }
    }
}
