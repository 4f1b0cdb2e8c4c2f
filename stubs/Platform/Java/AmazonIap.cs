// Stands in for the Amazon in-app purchasing SDK's Java classes (com.amazon.device.iap), which
// part 002's binding reaches through JNIEnv. It sells nothing: the user owns no product, a purchase
// fails, product data lists every requested SKU as unavailable, and a fulfillment is ignored.
// Members carry the Java names because JniRuntime calls them by those names. As on Android, each
// answer goes to the registered listener after the request has returned: on the synchronization
// context of the thread that registered it, or else on the thread pool.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;

namespace Com.Amazon.Device.Iap
{
	[JavaClass ("com/amazon/device/iap/PurchasingService")]
	internal static class PurchasingService
	{
		static object listener;
		static SynchronizationContext listenerContext;

		/// <summary>
		/// Starts false, and nothing in this stub sets it; in the SDK it reports whether the app is
		/// running in sandbox (test) mode.
		/// </summary>
		internal static bool IS_SANDBOX_MODE = false;

		/// <summary>
		/// The context argument is ignored here. Only the listener and the caller's synchronization
		/// context are kept, and a later call replaces both.
		/// </summary>
		static void registerListener (object context, object purchasingListener)
		{
			listener = purchasingListener;
			listenerContext = SynchronizationContext.Current;
		}

		/// <summary>
		/// Always SUCCESSFUL with the fixed local user; no Appstore account is behind it.
		/// </summary>
		static RequestId getUserData ()
		{
			var requestId = new RequestId ();
			Answer ("onUserDataResponse", "(Lcom/amazon/device/iap/model/UserDataResponse;)V",
				new UserDataResponse (requestId, UserDataResponse.RequestStatus.SUCCESSFUL, UserData.Local));
			return requestId;
		}

		/// <summary>
		/// Every purchase fails at once, whatever the SKU, and no purchase screen is shown, unlike
		/// the SDK's Appstore purchase flow.
		/// </summary>
		static RequestId purchase (string sku)
		{
			var requestId = new RequestId ();
			Answer ("onPurchaseResponse", "(Lcom/amazon/device/iap/model/PurchaseResponse;)V",
				new PurchaseResponse (requestId, PurchaseResponse.RequestStatus.FAILED, UserData.Local));
			return requestId;
		}

		/// <summary>
		/// The reset flag is ignored; the answer is always successful and empty.
		/// </summary>
		static RequestId getPurchaseUpdates (bool reset)
		{
			var requestId = new RequestId ();
			Answer ("onPurchaseUpdatesResponse", "(Lcom/amazon/device/iap/model/PurchaseUpdatesResponse;)V",
				new PurchaseUpdatesResponse (requestId, PurchaseUpdatesResponse.RequestStatus.SUCCESSFUL, UserData.Local));
			return requestId;
		}

		/// <summary>
		/// Each requested SKU comes back as unavailable, and none gets product data.
		/// </summary>
		static RequestId getProductData (HashSet<object> skus)
		{
			var requestId = new RequestId ();
			Answer ("onProductDataResponse", "(Lcom/amazon/device/iap/model/ProductDataResponse;)V",
				new ProductDataResponse (requestId, ProductDataResponse.RequestStatus.SUCCESSFUL, skus));
			return requestId;
		}

		/// <summary>
		/// Empty here. The SDK reports the fulfillment to the Appstore, but this stub records
		/// nothing.
		/// </summary>
		static void notifyFulfillment (string receiptId, FulfillmentResult result)
		{
		}

		static void Answer (string method, string signature, object response)
		{
			object target = listener;
			// With no registered listener, the answer is dropped without an error.
			if (target == null)
				return;
			SendOrPostCallback call = _ => JniRuntime.CallManaged ((IJavaObject) target, method, signature, new [] { response });
			if (listenerContext != null)
				listenerContext.Post (call, null);
			else
				ThreadPool.QueueUserWorkItem (_ => call (null));
		}
	}

	/// <summary>A Java enum constant.</summary>
	internal abstract class JavaEnum
	{
		readonly string name;

		protected JavaEnum (string name)
		{
			this.name = name;
		}

		public override string ToString () { return name; }
	}

	[JavaClass ("com/amazon/device/iap/model/RequestId")]
	internal sealed class RequestId
	{
		readonly string id = Guid.NewGuid ().ToString ();

		public override string ToString () { return id; }
	}

	[JavaClass ("com/amazon/device/iap/model/UserData")]
	internal sealed class UserData
	{
		/// <summary>The one user of this device, who has bought nothing.</summary>
		internal static readonly UserData Local = new UserData ();

		/// <summary>
		/// Fixed values in this stub, the same on every device.
		/// </summary>
		public string getUserId () { return "local-user"; }

		public string getMarketplace () { return "US"; }
	}

	[JavaClass ("com/amazon/device/iap/model/UserDataResponse")]
	internal sealed class UserDataResponse
	{
		readonly RequestId requestId;
		readonly RequestStatus status;
		readonly UserData userData;

		internal UserDataResponse (RequestId requestId, RequestStatus status, UserData userData)
		{
			this.requestId = requestId;
			this.status = status;
			this.userData = userData;
		}

		public RequestId getRequestId () { return requestId; }

		public RequestStatus getRequestStatus () { return status; }

		public UserData getUserData () { return userData; }

		[JavaClass ("com/amazon/device/iap/model/UserDataResponse$RequestStatus")]
		internal sealed class RequestStatus : JavaEnum
		{
			public static readonly RequestStatus SUCCESSFUL = new RequestStatus ("SUCCESSFUL");
			public static readonly RequestStatus FAILED = new RequestStatus ("FAILED");
			public static readonly RequestStatus NOT_SUPPORTED = new RequestStatus ("NOT_SUPPORTED");

			RequestStatus (string name) : base (name) { }
		}
	}

	[JavaClass ("com/amazon/device/iap/model/PurchaseResponse")]
	internal sealed class PurchaseResponse
	{
		readonly RequestId requestId;
		readonly RequestStatus status;
		readonly UserData userData;

		internal PurchaseResponse (RequestId requestId, RequestStatus status, UserData userData)
		{
			this.requestId = requestId;
			this.status = status;
			this.userData = userData;
		}

		public RequestId getRequestId () { return requestId; }

		public RequestStatus getRequestStatus () { return status; }

		public UserData getUserData () { return userData; }

		/// <summary>No purchase completes, so there is never a receipt.</summary>
		public object getReceipt () { return null; }

		[JavaClass ("com/amazon/device/iap/model/PurchaseResponse$RequestStatus")]
		internal sealed class RequestStatus : JavaEnum
		{
			public static readonly RequestStatus SUCCESSFUL = new RequestStatus ("SUCCESSFUL");
			public static readonly RequestStatus FAILED = new RequestStatus ("FAILED");
			public static readonly RequestStatus INVALID_SKU = new RequestStatus ("INVALID_SKU");
			public static readonly RequestStatus ALREADY_PURCHASED = new RequestStatus ("ALREADY_PURCHASED");
			public static readonly RequestStatus NOT_SUPPORTED = new RequestStatus ("NOT_SUPPORTED");

			RequestStatus (string name) : base (name) { }
		}
	}

	[JavaClass ("com/amazon/device/iap/model/PurchaseUpdatesResponse")]
	internal sealed class PurchaseUpdatesResponse
	{
		readonly RequestId requestId;
		readonly RequestStatus status;
		readonly UserData userData;

		internal PurchaseUpdatesResponse (RequestId requestId, RequestStatus status, UserData userData)
		{
			this.requestId = requestId;
			this.status = status;
			this.userData = userData;
		}

		public RequestId getRequestId () { return requestId; }

		public RequestStatus getRequestStatus () { return status; }

		public UserData getUserData () { return userData; }

		/// <summary>Nothing was ever bought: no receipts, and no further page.</summary>
		public List<object> getReceipts () { return new List<object> (); }

		public bool hasMore () { return false; }

		[JavaClass ("com/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus")]
		internal sealed class RequestStatus : JavaEnum
		{
			public static readonly RequestStatus SUCCESSFUL = new RequestStatus ("SUCCESSFUL");
			public static readonly RequestStatus FAILED = new RequestStatus ("FAILED");
			public static readonly RequestStatus NOT_SUPPORTED = new RequestStatus ("NOT_SUPPORTED");

			RequestStatus (string name) : base (name) { }
		}
	}

	[JavaClass ("com/amazon/device/iap/model/ProductDataResponse")]
	internal sealed class ProductDataResponse
	{
		readonly RequestId requestId;
		readonly RequestStatus status;
		readonly HashSet<object> unavailableSkus;

		internal ProductDataResponse (RequestId requestId, RequestStatus status, IEnumerable<object> unavailableSkus)
		{
			this.requestId = requestId;
			this.status = status;
			this.unavailableSkus = new HashSet<object> (unavailableSkus ?? Enumerable.Empty<object> ());
		}

		public RequestId getRequestId () { return requestId; }

		public RequestStatus getRequestStatus () { return status; }

		/// <summary>No catalogue: no SKU has product data.</summary>
		public Dictionary<object, object> getProductData () { return new Dictionary<object, object> (); }

		public HashSet<object> getUnavailableSkus () { return new HashSet<object> (unavailableSkus); }

		[JavaClass ("com/amazon/device/iap/model/ProductDataResponse$RequestStatus")]
		internal sealed class RequestStatus : JavaEnum
		{
			public static readonly RequestStatus SUCCESSFUL = new RequestStatus ("SUCCESSFUL");
			public static readonly RequestStatus FAILED = new RequestStatus ("FAILED");
			public static readonly RequestStatus NOT_SUPPORTED = new RequestStatus ("NOT_SUPPORTED");

			RequestStatus (string name) : base (name) { }
		}
	}

	[JavaClass ("com/amazon/device/iap/model/FulfillmentResult")]
	internal sealed class FulfillmentResult : JavaEnum
	{
		public static readonly FulfillmentResult FULFILLED = new FulfillmentResult ("FULFILLED");
		public static readonly FulfillmentResult UNAVAILABLE = new FulfillmentResult ("UNAVAILABLE");

		FulfillmentResult (string name) : base (name) { }
	}

	[JavaClass ("com/amazon/device/iap/model/ProductType")]
	internal sealed class ProductType : JavaEnum
	{
		public static readonly ProductType CONSUMABLE = new ProductType ("CONSUMABLE");
		public static readonly ProductType ENTITLED = new ProductType ("ENTITLED");
		public static readonly ProductType SUBSCRIPTION = new ProductType ("SUBSCRIPTION");

		ProductType (string name) : base (name) { }
	}
}
