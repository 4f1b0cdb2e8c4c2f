/*
 * Connects the game's store layer to the Amazon in-app purchasing service. Each public request
 * method starts an asynchronous PurchasingService call and parks its input and callback in
 * _callbacks under a fixed request key. The nested listener turns each Java callback into a C#
 * event, and the matching handler removes that entry, reads the response and invokes the callback
 * with either a result or an error message. Because the keys are fixed, only one request of each
 * kind can be pending at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Amazon.InAppBilling;
using Android.Amazon.InAppBilling.Model;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Net;
using Android.Util;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.Store;

namespace GalveVel.Kids.Services
{
	[MarketServiceProvider(MarketReferrals.Amazon, "Amazon")]
	public class AmazonStoreServiceProvider : StoreServiceProvider
	{
		private const string PurchaseUpdatesRequestID = "PurchaseUpdatesRequestID";
		private const string PurchaseRequestID = "PurchaseRequestID";
		private const string ProductDataRequestID = "ProductDataRequestID";

		private MyPurchasingListener _plistener;
		private bool _isSandboxMode;
		private string _currentUserID;
		private string _currentMarketplace;
		/// <summary>
		/// Pending requests keyed by one of the three request-ID constants; each value is a Tuple
		/// of the request input and its callback, and handlers cast it back to that exact Tuple
		/// type.
		/// </summary>
		private Dictionary<string, object> _callbacks;

		public AmazonStoreServiceProvider(GameStore service, StoreServiceSettings settings)
			: base(service, settings)
		{
			this._plistener = new MyPurchasingListener();
			this._plistener.ProductDataResponse += this.PurchaseListener_ProductDataResponse;
			this._plistener.PurchaseResponse += this.PurchaseListener_PurchaseResponse;
			this._plistener.PurchaseUpdatesResponse += this.PurchaseListener_PurchaseUpdatesResponse;
			this._plistener.UserDataResponse += this.PurchaseListener_UserDataResponse;
			// Responses reach this class only through this listener, so registration has to happen
			// before any request is issued.
			PurchasingService.RegisterListener(((Activity)Game.Activity).Application.ApplicationContext, this._plistener);

			var userData = PurchasingService.UserData;

			this._isSandboxMode = PurchasingService.IsSandboxMode;

			this._callbacks = new Dictionary<string, object>();
		}

		public override bool ArePaymentsAllowed
		{
			get
			{
				// Reports true unconditionally; no device or account setting is checked here.
				return true;
			}
		}

		public override void ShowApplication(string applicationID)
		{
			// Market android
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse
				(string.Format("amzn://apps/android?p={0}", applicationID)));  
			// Both store methods build the same amzn URI, with applicationID filled into the p
			// parameter.
			intent.SetFlags(ActivityFlags.NewTask);
			Game.Activity.StartActivity(intent);
		}

		/// <summary>
		/// Opens exactly the same store page as ShowApplication; no separate review address is
		/// used.
		/// </summary>
		public override void ReviewApplication(string applicationID)
		{
			// Market android
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse
				(string.Format("amzn://apps/android?p={0}", applicationID)));  
			intent.SetFlags(ActivityFlags.NewTask);
			Game.Activity.StartActivity(intent);
		}

		public override void RequestProducts(string[] productIDs, Action<StoreProduct[], string> callback)
		{
			// While a product-data request is pending, a second call returns at once and its
			// callback is never invoked.
			if(this._callbacks.ContainsKey(ProductDataRequestID))
				return;

			PurchasingService.GetProductData(productIDs);

			this._callbacks.Add(ProductDataRequestID, new Tuple<string[], Action<StoreProduct[], string>>(productIDs, callback));
		}

		public override void RestoreProducts(StoreProduct[] products, Action<StoreProduct[], string> callback)
		{
			if(this._callbacks.ContainsKey(PurchaseUpdatesRequestID))
				return;

			PurchasingService.GetPurchaseUpdates(false);

			// The products array is kept so the response handler can match receipt SKUs against
			// ProductID.
			this._callbacks.Add(PurchaseUpdatesRequestID, new Tuple<StoreProduct[], Action<StoreProduct[], string>>(products, callback));
		}

		public override void BuyProduct(StoreProduct product, Action<StoreProduct, string> callback)
		{
			// At most one purchase can be in flight; a buy attempted meanwhile is ignored without
			// calling its callback.
			if(this._callbacks.ContainsKey(PurchaseRequestID))
				return;

			PurchasingService.Purchase(product.ProductID);

			this._callbacks.Add(PurchaseRequestID, new Tuple<StoreProduct, Action<StoreProduct, string>>(product, callback));
		}

		private void PurchaseListener_UserDataResponse(object sender, PurchaseListenerEventArgs<UserDataResponse> e)
		{
			// The user ID and marketplace are stored only on success; nothing else in this class
			// reads them.
			var requestStatus = e.Response.GetRequestStatus();
			if (requestStatus == UserDataResponse.RequestStatus.Successful)
			{
				this._currentUserID = e.Response.UserData.UserId;
				this._currentMarketplace = e.Response.UserData.Marketplace;
			}
			else
			{
				Log.Debug("AmazonStoreServiceProvider", "Unable to get user information.");
			}
		}

		private void PurchaseListener_PurchaseUpdatesResponse(object sender, PurchaseListenerEventArgs<PurchaseUpdatesResponse> e)
		{
			// The entry is taken and removed before the status is checked, so the callback is
			// invoked at most once, on success or failure.
			var callback = (Tuple<StoreProduct[], Action<StoreProduct[], string>>)this._callbacks[PurchaseUpdatesRequestID];
			this._callbacks.Remove(PurchaseUpdatesRequestID);
		    
			var requestStatus = e.Response.GetRequestStatus();
			if(requestStatus == PurchaseUpdatesResponse.RequestStatus.Successful)
			{
				var restored = new List<StoreProduct>();
				foreach (var receipt in e.Response.Receipts)
				{
					string receiptID = receipt.ReceiptId;
					var productType = receipt.ProductType;
					string productSKU = receipt.Sku;

					// Receipts whose SKU matches none of the passed products are skipped;
					// SingleOrDefault throws if two passed products share a ProductID.
					var product = callback.Item1.SingleOrDefault(p => p.ProductID == productSKU);
					if(product == null)
						continue;

					if(receipt.IsCanceled)
					{
						// Don't count the product as owned
						PurchasingService.NotifyFulfillment(receiptID, FulfillmentResult.Unavailable);
						continue;
					}

					// Fulfillment is reported before the type and date checks, so a receipt later
					// skipped by those checks is still reported as fulfilled.
					PurchasingService.NotifyFulfillment(receiptID, FulfillmentResult.Fulfilled);

					// Consumables are counted as restored without any date check.
					if (productType == ProductType.Consumable)
						restored.Add(product);
					else if(productType == ProductType.Entitled)
					{
						// With a purchase date yesterday and no cancel date the product counts;
						// with a cancel date of an hour ago, !After(now) is true and it is
						// skipped.
						var startDate = receipt.PurchaseDate;
						var endDate = receipt.CancelDate;
						var currentDate = new Java.Util.Date();

						// The receipt has been cancelled or it is a future entitlement, so it is not valid
						if (startDate.After(currentDate) || (endDate != null && !endDate.After(currentDate)))
							continue;

						restored.Add(product);
					}
					else if (productType == ProductType.Subscription)
					{
						var startDate = receipt.PurchaseDate;
						var endDate = receipt.CancelDate;
						var currentDate = new Java.Util.Date();

						// The receipt has not started yet or it is expired, so it is not valid
						if (startDate.After(currentDate))
							continue;

						// A cancel date equal to now also counts as expired, because After is
						// strict.
						if (endDate != null && !endDate.After(currentDate))
							continue;

						restored.Add(product);
					}
				}

				// Query PurchaseUpdates by offset
				if (e.Response.HasMore)
				{
					PurchasingService.GetPurchaseUpdates(false);
					return;
				}

				// Success may pass an empty array when no receipt matched or all were skipped.
				callback.Item2(restored.ToArray(), null);

				return;
			}

			// On failure the callback gets a null array and the message.
			callback.Item2(null, "Unable to get purchase updates.");

			Log.Debug("AmazonStoreServiceProvider", "Unable to get purchase updates.");
		}

		private void PurchaseListener_PurchaseResponse(object sender, PurchaseListenerEventArgs<PurchaseResponse> e)
		{
			// Same take-and-remove pattern as the purchase-updates handler, using the purchase
			// entry.
			var callback = (Tuple<StoreProduct, Action<StoreProduct, string>>)this._callbacks[PurchaseRequestID];
			this._callbacks.Remove(PurchaseRequestID);

			var requestStatus = e.Response.GetRequestStatus();
			if(requestStatus == PurchaseResponse.RequestStatus.Successful)
			{
				var receipt = e.Response.Receipt;
				string receiptID = receipt.ReceiptId;
				var productType = receipt.ProductType;
				string productSKU = receipt.Sku;

				// A cancelled receipt is reported as Unavailable, and the product is returned
				// together with an error message rather than with null.
				if (receipt.IsCanceled)
				{
					// Don't count the product as owned
					PurchasingService.NotifyFulfillment(e.Response.Receipt.ReceiptId, FulfillmentResult.Unavailable);

					callback.Item2(callback.Item1, "Receipt has been cancelled.");

					return;
				}

				PurchasingService.NotifyFulfillment(e.Response.Receipt.ReceiptId, FulfillmentResult.Fulfilled);

				// Consumables succeed immediately after fulfillment, with no date check.
				if (productType == ProductType.Consumable)
				{
					callback.Item2(callback.Item1, null);

					return;
				}

				if(productType == ProductType.Entitled)
				{
					// Same date rule as on restore: the purchase date must not be in the future
					// and any cancel date must be strictly after now.
					var startDate = receipt.PurchaseDate;
					var endDate = receipt.CancelDate;
					var currentDate = new Java.Util.Date();

					// The receipt has been cancelled or it is a future entitlement, so it is not valid
					if (startDate.After(currentDate) || (endDate != null && !endDate.After(currentDate)))
						return;

					callback.Item2(callback.Item1, null);

					return;
				}

				if(productType == ProductType.Subscription)
				{
					
					var startDate = receipt.PurchaseDate;
					var endDate = receipt.CancelDate;
					var currentDate = new Java.Util.Date();

					// The receipt has not started yet or it is expired, so it is not valid
					if (startDate.After(currentDate) || (endDate != null && !endDate.After(currentDate)))
						return;

					callback.Item2(callback.Item1, null);

					return;
				}

				return;
			}
			else if(requestStatus == PurchaseResponse.RequestStatus.AlreadyPurchased)
			{
				// AlreadyPurchased is treated as success and returns the requested product.
				callback.Item2(callback.Item1, null);

				return;
			}

			// Any other status, such as a failure, passes a null product plus the message.
			callback.Item2(null, "Unable to buy product.");

			Log.Debug("AmazonStoreServiceProvider", "Unable to buy product.");
		}

		private void PurchaseListener_ProductDataResponse(object sender, PurchaseListenerEventArgs<ProductDataResponse> e)
		{
			// The stored product-ID array is not used below; only the callback matters here.
			var callback = (Tuple<string[], Action<StoreProduct[], string>>)this._callbacks[ProductDataRequestID];
			this._callbacks.Remove(ProductDataRequestID);

			var requestStatus = e.Response.GetRequestStatus();
			if(requestStatus == ProductDataResponse.RequestStatus.Successful)
			{
				// Unavailable SKUs are only logged and are simply absent from the returned array.
				foreach (string unavailableSku in e.Response.UnavailableSkus)
				{
					Log.Debug("AmazonStoreServiceProvider", "SKU is unavailable: " + unavailableSku);
				}

				var products = new List<StoreProduct>();
				foreach (Product product in e.Response.ProductData.Values)
				{
					var productInfo = new StoreProduct();
					// Reference keeps the Amazon Product object; Image is left null and Price is
					// copied as the service formats it.
					productInfo.Reference = product;
					productInfo.ProductID = product.Sku;
					productInfo.Name = product.Title;
					productInfo.Description = product.Description;
					productInfo.Image = null;
					productInfo.Price = product.Price;
					products.Add(productInfo);
				}

				 // The order follows the response's ProductData dictionary, not the order of the
				 // requested IDs.
				 callback.Item2(products.ToArray(), null);

				 return;
			}

			callback.Item2(null, "Unable to get product data.");

			Log.Debug("AmazonStoreServiceProvider", "Unable to get product data.");
		}

		#region Classes

		/// <summary>
		/// Wraps one response object so the listener's callbacks can travel as standard
		/// EventHandler events.
		/// </summary>
		private class PurchaseListenerEventArgs<T>
			: EventArgs
		{
			public T Response { get; private set; }

			public PurchaseListenerEventArgs(T response)
			{
				this.Response = response;
			}
		}

		/// <summary>
		/// Derives from Java.Lang.Object so it can be handed to the Java purchasing service as an
		/// IPurchasingListener.
		/// </summary>
		private class MyPurchasingListener
			: Java.Lang.Object, IPurchasingListener
		{
			private const string TAG = "MyPurchasingListener";

			public event EventHandler<PurchaseListenerEventArgs<ProductDataResponse>> ProductDataResponse;

			public event EventHandler<PurchaseListenerEventArgs<PurchaseResponse>> PurchaseResponse;

			public event EventHandler<PurchaseListenerEventArgs<PurchaseUpdatesResponse>> PurchaseUpdatesResponse;

			public event EventHandler<PurchaseListenerEventArgs<UserDataResponse>> UserDataResponse;

			public void OnProductDataResponse(ProductDataResponse p0)
			{
				// Each On method raises its matching event only when a handler is attached; if
				// none is attached, the response is dropped.
				if (this.ProductDataResponse != null)
					this.ProductDataResponse(this, new PurchaseListenerEventArgs<ProductDataResponse>(p0));
			}

			public void OnPurchaseResponse(PurchaseResponse p0)
			{
				if (this.PurchaseResponse != null)
					this.PurchaseResponse(this, new PurchaseListenerEventArgs<PurchaseResponse>(p0));
			}

			public void OnPurchaseUpdatesResponse(PurchaseUpdatesResponse p0)
			{
				if (this.PurchaseUpdatesResponse != null)
					this.PurchaseUpdatesResponse(this, new PurchaseListenerEventArgs<PurchaseUpdatesResponse>(p0));
			}

			public void OnUserDataResponse(UserDataResponse p0)
			{
				if (this.UserDataResponse != null)
					this.UserDataResponse(this, new PurchaseListenerEventArgs<UserDataResponse>(p0));
			}
		}
		#endregion Classes
	}
}
