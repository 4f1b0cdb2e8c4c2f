/*
 * Holds a username and password pair, filled from user settings by GameScoring.DefaultCredentials.
 */
namespace GalveVel.Core.Logic
{
    public class PlayerCredentials
    {
        #region Constructor

        public PlayerCredentials()
        {
        }

        #endregion

        #region Public Properties

        public string Username
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        #endregion
    }
}
