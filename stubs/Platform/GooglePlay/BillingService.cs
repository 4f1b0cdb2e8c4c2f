// Plain stand-in for the Google Play in-app billing binding (Android.Play.InAppBilling): the
// billing service. It answers UNPAID: products are listed as one-time products (by their ids,
// with no price), the user owns nothing and a purchase never completes. Only a test's own call
// to SetOwnedForTests makes a product owned.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Android.Play.InAppBilling
{
    public class BillingService : IDisposable
    {
        private const int ResultOk = 0;
        private const int ResultUserCanceled = 1;
        private const int ResultItemAlreadyOwned = 7;

        private static readonly HashSet<string> OwnedForTests = new HashSet<string>();

        private readonly IPlayListener _listener;

        /// <param name="activity">the Android activity (context) the service is bound to</param>
        /// <param name="listener">told when the service connects and disconnects</param>
        /// <param name="publicKey">the application's licence key, to check signed purchases</param>
        public BillingService(object activity, IPlayListener listener, string publicKey)
        {
            _listener = listener;
        }

        /// <summary>
        /// Gets a value indicating whether the service is connected.
        /// </summary>
        public bool Connected { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the store supports in-app purchases.
        /// </summary>
        public bool PurchasesSupported
        {
            get { return true; }
        }

        /// <summary>
        /// FOR TESTS ONLY: makes the product owned, so that GetPurchases returns it and Buy
        /// answers "item already owned". Nothing else in the program calls it.
        /// </summary>
        public static void SetOwnedForTests(string sku)
        {
            lock (OwnedForTests)
                OwnedForTests.Add(sku);
        }

        /// <summary>
        /// FOR TESTS ONLY: makes every product unowned again.
        /// </summary>
        public static void ClearOwnedForTests()
        {
            lock (OwnedForTests)
                OwnedForTests.Clear();
        }

        public Task Connect()
        {
            if (!this.Connected)
            {
                this.Connected = true;
                if (_listener != null)
                    _listener.Connected();
            }

            return Task.CompletedTask;
        }

        public Task<BillingResponse> SendRequest(BillingRequest request)
        {
            var response = new BillingResponse { RequestID = request.RequestID };

            var details = request as GetSkuDetails;
            if (details != null)
            {
                response.Success = true;
                response.ResponseCode = ResultOk;
                // Every product is offered as a one-time ("inapp") product; no subscriptions.
                response.Details = details.ItemType != "inapp"
                    ? new List<SkuDetail>()
                    : details.Skus
                        .Select(sku => new SkuDetail { Sku = sku, Title = sku, Description = string.Empty, Price = string.Empty })
                        .ToList();
                return Task.FromResult(response);
            }

            if (request is GetPurchases)
            {
                response.Success = true;
                response.ResponseCode = ResultOk;
                response.PurchasedItems = new List<Purchase>();
                if (request.ItemType == "inapp")
                {
                    lock (OwnedForTests)
                        response.PurchasedItems.AddRange(OwnedForTests.Select(sku => new Purchase { Sku = sku }));
                }
                return Task.FromResult(response);
            }

            var buy = request as Buy;
            if (buy != null)
            {
                bool owned;
                lock (OwnedForTests)
                    owned = OwnedForTests.Contains(buy.Sku);

                // No purchase completes here.
                response.Success = false;
                response.ResponseCode = owned ? ResultItemAlreadyOwned : ResultUserCanceled;
                return Task.FromResult(response);
            }

            throw new NotSupportedException("Unknown billing request.");
        }

        /// <summary>
        /// No purchase screen is ever shown, so no activity result belongs to this service.
        /// </summary>
        public bool HandleActivityResult(int requestCode, int resultCode, object data)
        {
            return false;
        }

        public void Dispose()
        {
            if (this.Connected)
            {
                this.Connected = false;
                if (_listener != null)
                    _listener.Disconnected();
            }
        }
    }
}
