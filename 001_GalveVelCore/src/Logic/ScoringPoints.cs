/*
 * Holds one leaderboard entry: board ID, player name, score value, optional creation date and
 * platform, handed back in arrays by GameScoring.RequestHiscores callbacks.
 */
using System;

namespace GalveVel.Core.Logic
{
    public class ScoringPoints
    {
        #region Constructor

        public ScoringPoints()
        {
        }

        #endregion

        #region Public Properties

        public string LeaderboardID
        {
            get;
            set;
        }

        public string Username
        {
            get;
            set;
        }

        public long Value
        {
            get;
            set;
        }

        public DateTime? CreationDate
        {
            get;
            set;
        }

        public string Platform
        {
            get;
            set;
        }

        #endregion
    }
}
