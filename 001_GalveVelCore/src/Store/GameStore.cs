using System;
using System.Collections.Generic;
using System.Linq;

using GalveVel.Core.Helpers;
using GalveVel.Core.Services;

namespace GalveVel.Core.Store
{
    /// <summary>
    /// Provides functionalities for in-app billing.
    /// </summary>
    public class GameStore : GameService<StoreServiceProvider>
    {
        /// <summary>
        /// Any empty date is expressed as this value.
        /// </summary>
        public static DateTime EmptyDate = new DateTime(1900, 1, 1);

        /// <summary>
        /// Keyed by the settings key "StoreFeature[id]", which is the same key used to persist each
        /// feature in UserSettings.
        /// </summary>
        private Dictionary<string, GameFeature> _features;
       
        /// <summary>
        /// Initializes a new instance of the <see cref="GameStore"/> class.
        /// </summary>
        public GameStore()
        {
            _features = new Dictionary<string, GameFeature>();
        }

        #region Class methods

        /// <summary>
        /// Gets all registered game features.
        /// 
        /// NOTE: If no feature is registered null is returned.
        /// </summary>
        public GameFeature[] Features
        {
            get
            {
                // Returns null rather than an empty array when nothing is registered.
                if (_features.Count == 0)
                    return null;

                return _features.Values.ToArray();
            }
        }

        /// <summary>
        /// Shows the specified application on the market.
        /// </summary>
        /// <param name="applicationID">application identifier</param>
        public void ShowApplication(string applicationID)
        {
            // On an unconfigured store the call does nothing.
            if (!IsConfigured)
                return;

            Provider.ShowApplication(applicationID);
        }

        /// <summary>
        /// Shows the specified application on the market if the user decide
        /// to review the application.
        /// </summary>
        /// <param name="applicationID">application identifier</param>
        public void ReviewApplication(string applicationID)
        {
            if (!IsConfigured)
                return;

            Provider.ReviewApplication(applicationID);
        }

        /// <summary>
        /// Allows in-app purchases.
        /// </summary>
        public void AllowPayments()
        {
            if (IsConfigured)
            {
                // Copies the provider's flag into the game context. The Play provider reports true
                // until billing connects.
                GameContext.Current.IsPurchasingAvailable = Provider
                                                                .ArePaymentsAllowed;
            }
        }

        /// <summary>
        /// Registers the game feature.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        /// <param name="productID">product identifier that allows to unlock this feature</param>
        /// <param name="quantity">number of times this feature is usable</param>
        /// <param name="maxQuantity">maximum number of times this feature is usable</param>
        /// <param name="isAvailable">a value indicating whether this game feature is already usable</param>
        /// <param name="dependencies">dependencies to other game features necessary to this one</param>
        /// <param name="duration">a duration expressed with a TimeSpan object</param>
        public void RegisterFeature(
            string featureID,
            string productID,
            int quantity = 0,
            int maxQuantity = 0,
            string[] dependencies = null,
            bool isAvailable = false,
            TimeSpan? duration = null
            )
        {
            // Saved data takes priority over the arguments. Once a feature is stored, later
            // registrations only replace Dependencies; new product, quantity or duration values
            // are not applied.
            string key = GetFeatureKey(featureID);

            string data = UserSettings.GetStringValue(key);
            GameFeature feature = null;
            if(string.IsNullOrWhiteSpace(data))
            {
                feature = new GameFeature()
                {
                    FeatureID = featureID,
                    ProductID = productID,
                    Quantity = quantity,
                    MaxQuantity = maxQuantity > 0 ? maxQuantity : 0,
                    Dependencies = dependencies,
                    IsAvailable = isAvailable,
                    Duration = duration.HasValue ? duration.Value : TimeSpan.Zero,
                    PurchaseDate = EmptyDate
                };

                // Saved right away, so the next registration reads the stored record instead.
                data = feature.ToData();
                UserSettings.SetStringValue(key, data);
            }
            else
            {
                feature = new GameFeature(data);
                feature.Dependencies = dependencies; // We always need a fresh reference to other features
            }
            
            // Add throws if the same trimmed ID is registered twice.
            _features.Add(key, feature);
        }

        /// <summary>
        /// Unlocks the game feature.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        public void UnlockFeature(string featureID)
        {
            string key = GetFeatureKey(featureID);

            if (!_features.ContainsKey(key))
                throw new InvalidOperationException("Unable to unlock feature. Feature must be registered.");

            var feature = _features[key];
            // The feature is marked available before its dependencies. If a dependency is not
            // registered, the exception is thrown before this feature is saved.
            feature.IsAvailable = true;

            if (feature.Dependencies != null && feature.Dependencies.Length > 0)
            {
                var dependencies = feature.Dependencies.ToList();
                dependencies.ForEach(id => { UnlockFeature(id); });
            }

            var data = feature.ToData();
            UserSettings.SetStringValue(key, data);
        }

        /// <summary>
        /// Dates the specified game feature.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        /// <param name="purchaseDate">date of purchase</param>
        /// <param name="duration">maximum duration of the feature</param>
        public void DateFeature(string featureID, DateTime purchaseDate, TimeSpan? duration = null)
        {
            string key = GetFeatureKey(featureID);

            if (!_features.ContainsKey(key))
                throw new InvalidOperationException("Unable to date feature. Feature must be registered.");

            var feature = _features[key];
            // Only the stored values change. Nothing in this class checks expiry.
            feature.PurchaseDate = purchaseDate;

            if(duration.HasValue)
                feature.Duration = duration.Value;

            var data = feature.ToData();
            UserSettings.SetStringValue(key, data);
        }

        /// <summary>
        /// Gets the dates of the specified game feature.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        /// <param name="purchaseDate">date of purchase</param>
        /// <param name="duration">maximum duration of the feature</param>
        public void GetFeatureDates(string featureID, out DateTime purchaseDate, out TimeSpan duration)
        {
            string key = GetFeatureKey(featureID);

            if (!_features.ContainsKey(key))
                throw new InvalidOperationException("Unable to get feature data. Feature must be registered.");

            var feature = _features[key];

            purchaseDate = feature.PurchaseDate;
            duration = feature.Duration;
        }

        /// <summary>
        /// Increases of the specified quantity the number of available uses of the specified game feature.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        /// <param name="quantity">quantity</param>
        public void RefillFeature(string featureID, int quantity)
        {
            string key = GetFeatureKey(featureID);

            if (!_features.ContainsKey(key))
                throw new InvalidOperationException("Unable to refill feature. Feature must be registered.");

            var feature = _features[key];
            // Non-consumable features, with MaxQuantity 0, ignore refills.
            if (feature.IsConsumable)
            {
                feature.Quantity += quantity;
                
                // Capped at MaxQuantity: a feature at 8 of 10 refilled by 5 ends at 10.
                if(feature.Quantity > feature.MaxQuantity)
                    feature.Quantity = feature.MaxQuantity;

                var data = feature.ToData();
                UserSettings.SetStringValue(key, data);
            }
        }

        /// <summary>
        /// Decreases of the specified quantity the number of available uses of the specified game feature.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        /// <param name="quantity">quantity</param>
        public void ConsumeFeature(string featureID, int quantity = 1)
        {
            string key = GetFeatureKey(featureID);

            if (!_features.ContainsKey(key))
                throw new InvalidOperationException("Unable to consume feature. Feature must be registered.");

            var feature = _features[key];
            if (feature.IsConsumable)
            {
                feature.Quantity -= quantity;

                // Floored at 0: a feature with 2 uses consumed by 3 ends at 0.
                if (feature.Quantity < 0)
                    feature.Quantity = 0;

                var data = feature.ToData();
                UserSettings.SetStringValue(key, data);
            }
        }

        /// <summary>
        /// Gets the number of uses of the specified game feature.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        /// <returns>number of uses</returns>
        public int CountFeature(string featureID)
        {
            string key = GetFeatureKey(featureID);

            if (!_features.ContainsKey(key))
                throw new InvalidOperationException("Unable to count feature. Feature must be registered.");

            var feature = _features[key];
            if (feature.IsConsumable)
                return feature.Quantity;

            // -1 marks a non-consumable feature, which keeps it distinct from a consumable feature
            // at 0 uses.
            return -1;
        }

        /// <summary>
        /// Gets a value indicating whether the specified game feature and its 
        /// dependencies, if any, are ready to use.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        /// <returns>a value indicating whether the specified game feature and its
        /// dependencies, if any, are ready to use.</returns>
        public bool IsFeatureAvailable(string featureID)
        {
            string key = GetFeatureKey(featureID);

            if (!_features.ContainsKey(key))
                throw new InvalidOperationException("Unable to get feature availability. Feature must be registered.");

            var feature = _features[key];
            if (feature.IsAvailable) 
                return true;

            // An unavailable feature with no dependencies is unavailable. With dependencies, it
            // counts as available when every registered dependency is available. Unregistered
            // dependencies are skipped, and an empty array yields true.
            if(feature.Dependencies == null)
                return false;

            bool isAvailable = true;
            foreach (var dependency in feature.Dependencies)
            {
                var dependencyKey = GetFeatureKey(dependency);
                if(_features.ContainsKey(dependencyKey))
                    isAvailable = isAvailable && _features[dependencyKey].IsAvailable;
            }

            return isAvailable;
        }

        /// <summary>
        /// Gets a value indicating if the specified game features is registered.
        /// </summary>
        /// <param name="featureID">game feature identifier</param>
        /// <returns>returns a value indicating if the specified game features is registered.</returns>
        public bool IsFeatureRegistered(string featureID)
        {
            string key = GetFeatureKey(featureID);

            return _features.ContainsKey(key);
        }

        /// <summary>
        /// Gets information about the registered products using the specified collection of product IDs.
        /// </summary>
        /// <param name="productIDs">an array with product IDs</param>
        /// <param name="callback">a callback to be invoked once products retreived</param>
        public void RequestProducts(
            string[] productIDs,
            Action<StoreProduct[], string> callback)
        {
            // When the store is unconfigured the callback is never invoked.
            if (!IsConfigured)
                return;

            // The callback must be non-null, since it is invoked directly on empty input.
            if (productIDs == null || productIDs.Length == 0)
            {
                callback.Invoke(null, "No valid product IDs requested.");
                return;
            }

            Provider.RequestProducts(productIDs, callback);
        }

        /// <summary>
        /// Restore the products already owned by the player.
        /// </summary>
        /// <param name="products">products to be restored</param>
        /// <param name="callback">a callback to be invoked once operation terminated</param>
        public void RestoreProducts(StoreProduct[] products, Action<StoreProduct[], string> callback)
        {
            if (!IsConfigured)
                return;

            if (products == null || products.Length == 0)
            {
                callback.Invoke(null, "No valid products to restore.");
                return;
            }

            Provider.RestoreProducts(products, callback);
        }

        /// <summary>
        /// Process the specified product as a purchase.
        /// </summary>
        /// <param name="product">product acquired</param>
        /// <param name="callback">a callback to be invoked once operation terminated</param>
        public void BuyProduct(StoreProduct product, Action<StoreProduct, string> callback)
        {
            if (!IsConfigured)
                return;

            // Only products with a Reference can be bought. The Play provider sets Reference in
            // RequestProducts. On this error path the callback receives a null product.
            if (product == null || product.Reference == null)
            {
                callback.Invoke(null, "Unable to buy product. Invalid product ID.");
                return;
            }

            Provider.BuyProduct(product, callback);
        }
        #endregion

        #region Helper methods

        private string GetFeatureKey(string featureID)
        {
            // IDs are trimmed, so " gems " and "gems" both map to "StoreFeature[gems]". A null
            // featureID throws.
            return string.Format("StoreFeature[{0}]", featureID.Trim());
        }
        #endregion
    }
}
