using System;

namespace GalveVel.Core
{
    /// <summary>
    /// Declared on an application assembly to tell which market the build is for;
    /// GameContext.ConfigureMarketReferral reads the first one it finds, and without one the
    /// market is Android, owned by Google.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class MarketReferralAttribute : Attribute
    {
        public MarketReferralAttribute(MarketReferrals referral, string owner)
        {
            this.Referral = referral;
            this.Owner = owner;
        }

        /// <summary>
        /// Gets the market the application is published on.
        /// </summary>
        public MarketReferrals Referral { get; private set; }

        /// <summary>
        /// Gets the owner of the market.
        /// </summary>
        public string Owner { get; private set; }
    }
}
