/*
 * Decides whether a kids game should show advertising for a feature, using the shared store
 * reached through GameContext.Current. Ads are shown only in in-app purchase mode, and only for a
 * known feature that the store reports as not available.
 */
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using GalveVel.Core;
using GalveVel.Core.Store;
using GalveVel.Kids;

namespace GalveVel.Kids
{
    public class BaseKidsGame : BaseGame
    {
        #region Constructor

        #region [Public Constructors]

        public BaseKidsGame()
            : base()
        {
            
        }

        #endregion

        #endregion

        #region Public Properties

        public bool IsInAppPurchaseMode { get; set; }

        #endregion

        #region Public Methods

        public bool IsAdvertisingEnabled(string featureID)
        {
            if (!this.IsInAppPurchaseMode)
                return false;

            GameStore store = GameContext.Current.Store;

            // Retrieve the feature we need to check
            GameFeature feature = store.Features.SingleOrDefault(f => f.FeatureID == featureID);

            // An unknown ID shows no ads. SingleOrDefault throws if two features share the ID.
            if (feature == null)
                return false;

            // Return true if the feature is NOT available, false otherwise
            return !store.IsFeatureAvailable(feature.FeatureID);
        }

        #endregion
    }
}
