/*
 * Registers a store provider for the iOS market referral under the name Apple, passing the game
 * store and settings to the shared base. It reports payments as not allowed, and its store
 * operations return at once.
 */
using System;
using GalveVel.Core.Store;

namespace GalveVel.Core.Services
{
	[MarketServiceProvider(MarketReferrals.iOS, "Apple")]
	public class AppleStoreServiceProvider : StoreServiceProvider
    {
        public AppleStoreServiceProvider(GameStore service, StoreServiceSettings settings)
			: base(service, settings)
        {
			
        }

		public override bool ArePaymentsAllowed
		{
			get { return false; }
		}

		public override void ShowApplication(string applicationID)
		{
		}
		
		public override void ReviewApplication(string applicationID)
		{
		}
		
		/// <summary>
		/// Returns without invoking the callback, so no product list or message is delivered.
		/// </summary>
		public override void RequestProducts(string[] productIDs, Action<StoreProduct[], string> callback)
		{
		}
		
		public override void RestoreProducts(StoreProduct[] products, Action<StoreProduct[], string> callback)
		{
		}
		
		/// <summary>
		/// The callback is never invoked, and no purchase is started.
		/// </summary>
		public override void BuyProduct(StoreProduct product, Action<StoreProduct, string> callback)
		{
		}

    }
}
