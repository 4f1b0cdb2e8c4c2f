using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Microsoft.Xna.Framework;

using GalveVel.Core;

namespace GalveVel.Kids.Services
{
	[MarketServiceProvider(MarketReferrals.SamsungAndroid, "EduApp")]
	public class EduStoreServiceProvider : GalveVel.Core.Services.StoreServiceProvider
	{
		public EduStoreServiceProvider(
			Core.Store.GameStore service, 
			GalveVel.Core.Services.StoreServiceSettings settings)
			: base(service, settings)
		{
		}

		#region Public Properties

		public override bool ArePaymentsAllowed
		{
			get { return true; }
		}

		#endregion

		#region Public Methods

		public override void ShowApplication(string applicationID)
		{
			// Requires the store app with this package name to be installed. The page it opens
			// comes from the launch intent and the crosspromote extra, not from applicationID.
			var intent = Game.Activity.PackageManager.GetLaunchIntentForPackage("educationalappstore.eas");
			if (intent == null)
				return;
			intent.AddFlags(ActivityFlags.NewTask);
			intent.PutExtra("crosspromote", "Ebooks&kids");
			Game.Activity.StartActivity(intent);
		}

		/// <summary>
		/// Same launch as ShowApplication, so a review request lands on the same store page.
		/// </summary>
		public override void ReviewApplication(string applicationID)
		{
			var intent = Game.Activity.PackageManager.GetLaunchIntentForPackage("educationalappstore.eas");
			if (intent == null)
				return;
			intent.AddFlags(ActivityFlags.NewTask);
			intent.PutExtra("crosspromote", "Ebooks&kids");
			Game.Activity.StartActivity(intent);
		}

		/// <summary>
		/// This store sells no in-app products: the callback answers at once with no products and
		/// an error, as the other providers do when the store cannot give product data.
		/// </summary>
		public override void RequestProducts(string[] productIDs, Action<Core.Store.StoreProduct[], string> callback)
		{
			callback(null, "Unable to get products from the store.");
		}

		/// <summary>
		/// Nothing bought here can be restored: no products and an error.
		/// </summary>
		public override void RestoreProducts(Core.Store.StoreProduct[] products, Action<Core.Store.StoreProduct[], string> callback)
		{
			callback(null, "Unable to restore products.");
		}

		/// <summary>
		/// A purchase never completes: the product comes back with an error.
		/// </summary>
		public override void BuyProduct(Core.Store.StoreProduct product, Action<Core.Store.StoreProduct, string> callback)
		{
			callback(product, "Unable to buy product. Transaction failed.");
		}

		#endregion
	}

	[MarketServiceProvider(MarketReferrals.SamsungAndroid, "Samsung")]
	public class SamsungStoreServiceProvider : GalveVel.Core.Services.StoreServiceProvider
	{
		public SamsungStoreServiceProvider(
			Core.Store.GameStore service, 
			GalveVel.Core.Services.StoreServiceSettings settings)
			: base(service, settings)
		{
		}

		#region Public Properties

		/// <summary>
		/// Always true for this store, whatever the settings hold.
		/// </summary>
		public override bool ArePaymentsAllowed
		{
			get { return true; }
		}

		#endregion

		#region Public Methods

		public override void ShowApplication(string applicationID)
		{
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(string.Format("samsungapps://ProductDetail/{0}", applicationID)));
			// SetFlags replaces any flags already on the intent, leaving NewTask as the only one.
			intent.SetFlags(ActivityFlags.NewTask);
			Game.Activity.StartActivity(intent);
		}

		public override void ReviewApplication(string applicationID)
		{
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(string.Format("samsungapps://ProductDetail/{0}", applicationID)));
			intent.SetFlags(ActivityFlags.NewTask);
			Game.Activity.StartActivity(intent);
		}

		/// <summary>
		/// No in-app billing is joined for this store: the callback answers at once with no
		/// products and an error, as the other providers do when the store cannot give product data.
		/// </summary>
		public override void RequestProducts(string[] productIDs, Action<Core.Store.StoreProduct[], string> callback)
		{
			callback(null, "Unable to get products from the store.");
		}

		/// <summary>
		/// Nothing can be restored: no products and an error.
		/// </summary>
		public override void RestoreProducts(Core.Store.StoreProduct[] products, Action<Core.Store.StoreProduct[], string> callback)
		{
			callback(null, "Unable to restore products.");
		}

		/// <summary>
		/// A purchase never completes: the product comes back with an error.
		/// </summary>
		public override void BuyProduct(Core.Store.StoreProduct product, Action<Core.Store.StoreProduct, string> callback)
		{
			callback(product, "Unable to buy product. Transaction failed.");
		}

		#endregion
	}
}
