/*
 * Carries a MarketServiceProvider attribute that tags this ScoringServiceProvider subclass with
 * MarketReferrals.iOS and "Apple". It is built from a GameScoring service and its
 * ScoringServiceSettings, which the constructor passes straight to the base class. Logout reports
 * completion at once through the caller's callback.
 */
namespace GalveVel.Core.Services
{
    using System;

    using GalveVel.Core.Logic;

    /// <summary>
    /// Specifies the service provide class for the GameCenter service; this class is a concrete implementation 
    /// of the <see cref="T:GameScoring"/> service on iOS for the GameCenter.
    /// </summary>
    [MarketServiceProvider(MarketReferrals.iOS, "Apple")]
    public class GameCenterServiceProvider : ScoringServiceProvider
    {
        

        /// <summary>
        /// Forwards the GameScoring service and settings unchanged to ScoringServiceProvider and
        /// keeps no state of its own.
        /// </summary>
        public GameCenterServiceProvider(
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
            // Logout completes synchronously. The callback runs before LogoutPlayer returns and
            // gets a null string. The check lets a caller pass no callback without causing a
            // NullReferenceException.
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
