using System;

namespace GalveVel.Core
{
    /// <summary>
    /// Marks a service provider class with the market it serves: GameService picks, among the
    /// direct subclasses of its provider type, the one whose referral and owner equal
    /// GameContext.MarketReferral and GameContext.MarketOwner.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class MarketServiceProviderAttribute : Attribute
    {
        public MarketServiceProviderAttribute(MarketReferrals referral, string owner)
        {
            this.Referral = referral;
            this.Owner = owner;
        }

        /// <summary>
        /// Gets the market this provider serves.
        /// </summary>
        public MarketReferrals Referral { get; private set; }

        /// <summary>
        /// Gets the owner of the market (for example "Google", "Amazon", "Samsung").
        /// </summary>
        public string Owner { get; private set; }
    }
}
