using System;

using GalveVel.Core.Store;

namespace GalveVel.Core.Services
{
    /// <summary>
    /// Base class for in-app billing providers.
    /// </summary>
    public abstract class StoreServiceProvider : GameServiceProvider<GameStore, StoreServiceSettings>
    {
        /// <summary>
        /// Gets a value indicating whether payments are allowed for the current user.
        /// </summary>
        public abstract bool ArePaymentsAllowed { get; }

        /// <summary>
        /// Platform providers implement these members. GameStore calls them only when configured,
        /// after checking its own arguments.
        /// </summary>
        public abstract void ShowApplication(string applicationID);

        public abstract void ReviewApplication(string applicationID);

        /// <summary>
        /// Callbacks take a result and an error string. A null error means success.
        /// </summary>
        public abstract void RequestProducts(
            string[] productIDs,
            Action<StoreProduct[], string> callback);

        public abstract void RestoreProducts(
            StoreProduct[] products,
            Action<StoreProduct[], string> callback
        );

        public abstract void BuyProduct(
            StoreProduct product,
            Action<StoreProduct, string> callback
        );

        public StoreServiceProvider(GameStore service, StoreServiceSettings settings)
            : base(service, settings)
        {
        }
    }
}
