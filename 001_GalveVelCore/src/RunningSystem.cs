#region Using Directives


#endregion

namespace GalveVel.Core
{
    /// <summary>
    /// Names of the operating systems the game can run on.
    /// </summary>
    public class RunningSystem
    {
        /// <summary>
        /// These values are compared as plain strings, so the exact casing counts.
        /// </summary>
        public const string Windows = "Windows";
        public const string WindowsPhone = "WindowsPhone";
        public const string iOS = "iOS";
        public const string Android = "Android";
    }
}
