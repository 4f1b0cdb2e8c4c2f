/*
 * Connects the game's store layer to Google Play in-app billing through a BillingService built
 * from the current activity, a no-op listener and the "GoogleLicenseKey" value in
 * GameContext.Globals. Product queries and restores first await Connect. They then send
 * GetSkuDetails or GetPurchases requests for both the "inapp" and "subs" types and block on
 * ManualResetEvents for up to 15 seconds each. Finally they invoke the caller's callback once,
 * either with results or with an error message. Purchases send a Buy request and report through
 * the callback from its continuation. Every request draws its ID from one shared counter. Activity
 * results reach the billing service only while the ResultReceived handler subscribed in the
 * constructor stays attached, and Disposing removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Game = Microsoft.Xna.Framework.Game;
using Android.Play.InAppBilling;

using GalveVel.Core.Store;
using GalveVel.Core.UI.Platform;

namespace GalveVel.Core.Services
{
    /// <summary>
    /// Provides functionalities for in-app billing using a Google Play store.
    /// </summary>
    [MarketServiceProvider(MarketReferrals.Android, "Google")]
    public class PlayStoreServiceProvider : StoreServiceProvider
    {
        /// <summary>
        /// Satisfies the listener parameter of BillingService without reacting to connection
        /// changes; connection state is read later from _billing.Connected.
        /// </summary>
        private class PlayListener : Android.Play.InAppBilling.IPlayListener
        {
            public void Connected()
            {
            }

            public void Disconnected()
            {
            }
        }

        /// <summary>
        /// Pairs a purchase request ID with its product and callback; BuyProduct stores one in
        /// _requests under the same ID it sends to the billing service.
        /// </summary>
        private class ProductRequest
        {
            public int RequestID { get; set; }

            public StoreProduct Product { get; set; }

            public Action<StoreProduct, string> Callback { get; set; }
        }

        /// <summary>
        /// Starts at 1 and is post-incremented for every request sent by RequestProducts,
        /// RestoreProducts and BuyProduct. This keeps IDs distinct per provider, so responses can
        /// be matched to their waits.
        /// </summary>
        private int _requestID;
        private Dictionary<int, ProductRequest> _requests;

        private BillingService _billing;

        private AndroidGameActivity _activity;

        public PlayStoreServiceProvider(GameStore service, StoreServiceSettings settings)
            : base(service, settings)
        {
            _requestID = 1;
            _requests = new Dictionary<int, ProductRequest>();

            _billing = new BillingService(Game.Activity, new PlayListener(), GameContext.Globals["GoogleLicenseKey"]);

            // Null when the activity is not an AndroidGameActivity; then no result handler is
            // attached, and Disposing skips the unsubscribe.
            _activity = Game.Activity as AndroidGameActivity;
            if (_activity != null)
            {
                _activity.ResultReceived += Activity_ResultReceived;
            }
        }

        /// <summary>
        /// Gets a value indicating whether payments are allowed for the current user.
        /// </summary>
        public override bool ArePaymentsAllowed
        {
            get
            {
                // Until the billing service has connected, payments are reported as allowed; after
                // that the service's PurchasesSupported answer decides.
                if (!_billing.Connected)
                    return true;

                return _billing.PurchasesSupported;
            }
        }

        public override void ShowApplication(string applicationID)
        {
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(
                string.Format("market://details?id={0}", applicationID)));
            intent.SetFlags(ActivityFlags.NewTask);

            _activity.StartActivity(intent);
        }

        public override void ReviewApplication(string applicationID)
        {
            // Uses the same intent as ShowApplication, so a review request opens the same details
            // page.
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(
                string.Format("market://details?id={0}", applicationID)));
            intent.SetFlags(ActivityFlags.NewTask);

            _activity.StartActivity(intent);
        }

        public override void RequestProducts(
            string[] productIDs,
            Action<StoreProduct[], string> callback)
        {
            // Lowercased so queries use the same casing that RestoreProducts compares against
            // purchase SKUs.
            List<string> pIDs = productIDs
                .Select(id => id.ToLower())
                .ToList();
            List<StoreProduct> products = new List<StoreProduct>();

            // Runs inside the response continuations, which can complete on different threads for
            // the "inapp" and "subs" requests, so adds happen under a lock on products.
            Action<List<SkuDetail>> FillProducts = (items) =>
            {
                lock (products)
                {
                    foreach (SkuDetail item in items)
                    {
                        string title = item.Title;
                        // Drops a parenthesized suffix plus the one character before it, e.g.
                        // "Gold Pack (X)" has "(" at index 10 and becomes Substring(0, 9) = "Gold
                        // Pack".
                        if (title.Contains("("))
                            title = title
                                .Substring(0, title.IndexOf("(") - 1);

                        StoreProduct newProduct = new StoreProduct()
                        {
                            ProductID = item.Sku,
                            Name = title,
                            Description = item.Description,
                            Image = null,
                            Price = item.Price,
                            Reference = item
                        };

                        // Reference holds the SkuDetail; GameStore.BuyProduct refuses products
                        // whose Reference is null, so only products filled here can be bought.
                        products.Add(newProduct);
                    }
                }
            };
                    
            // The whole query runs in a continuation of Connect, so RequestProducts returns at
            // once and the callback fires on a background thread.
            _billing.Connect()
                .ContinueWith(t1 =>
                    {
                        int from = 0;
                        Dictionary<int, System.Threading.ManualResetEvent> allDone = new Dictionary<int, System.Threading.ManualResetEvent>();
                        bool somethingWrong = false;
                        // Walks the IDs in slices of 20; e.g. 45 IDs give slices 0–19, 20–39 and
                        // 40–44, each sending two requests, for six events. Blank IDs are removed
                        // after Take, so a slice can hold fewer than 20, and an all-blank slice
                        // sends nothing.
                        while (from < pIDs.Count)
                        {
                            List<string> skus = pIDs
                                .Skip(from)
                                .Take(20)
                                .Where(x => !string.IsNullOrWhiteSpace(x))
                                .ToList();

                            if (skus.Count == 0)
                            {
                                from += 20;
                                continue;
                            }
                        
                            from += 20; // Once call can provide details for at most 20 skus

                            try
                            {
                                // The event is registered under the current ID before SendRequest
                                // consumes it via _requestID++, so the continuation can find it by
                                // t2.Result.RequestID.
                                allDone.Add(_requestID, new System.Threading.ManualResetEvent(false));
                                _billing
                                    .SendRequest(new GetSkuDetails("inapp", _requestID++, skus))
                                    .ContinueWith(t2 =>
                                        {
                                            System.Threading.ManualResetEvent skusWorkDone = allDone[t2.Result.RequestID];
                                            if (t2.Result.Success)
                                            {
                                                FillProducts(t2.Result.Details);
                                            }
                                            else
                                            {
                                                // One failed slice fails the whole call; products
                                                // gathered from other slices are then discarded
                                                // because the callback receives null.
                                                somethingWrong = true;
                                            }

                                            skusWorkDone.Set();
                                        });
                            }
                            catch(Exception e)
                            {
                                // If sending throws after the event was added, that event is never
                                // set, so WaitAll times out and the call reports failure.
                                Android.Util.Log.Debug("IAP", e.Message);
                            }

                            try
                            {
                                allDone.Add(_requestID, new System.Threading.ManualResetEvent(false));
                                // The same SKUs are queried again as subscriptions, so a SKU of
                                // either type is found.
                                _billing
                                    .SendRequest(new GetSkuDetails("subs", _requestID++, skus))
                                    .ContinueWith(t2 =>
                                        {
                                            System.Threading.ManualResetEvent subsWorkDone = allDone[t2.Result.RequestID];
                                            if (t2.Result.Success)
                                            {
                                                FillProducts(t2.Result.Details);
                                            }
                                            else
                                            {
                                                somethingWrong = true;
                                            }

                                            subsWorkDone.Set();
                                        });
                            }
                            catch(Exception e)
                            {
                                Android.Util.Log.Debug("IAP", e.Message);
                            }
                        }

                        // Waits at most 15 seconds in total for every response, and a timeout
                        // counts as failure. When every ID was blank, allDone is empty, and the
                        // callback gets an empty array with no error.
                        if (allDone.Count > 0 && !System.Threading.WaitHandle.WaitAll(allDone.Values.ToArray(), 15000))
                            somethingWrong = true;

                        if (!somethingWrong)
                            callback
                                .Invoke(products.ToArray(), null);
                        else
                            callback
                                .Invoke(null, "Unable to get products from the store.");
                    });
        }

        public override void RestoreProducts(
            StoreProduct[] products,
            Action<StoreProduct[], string> callback
        )
        {
            List<StoreProduct> restored = new List<StoreProduct>();

            Action<List<Purchase>> RestoreProducts = (items) =>
            {
                lock (restored)
                {
                    foreach (var item in items)
                    {
                        // A purchase whose SKU matches no given product is ignored. Given products
                        // must have distinct lowercased IDs, because SingleOrDefault throws on
                        // more than one match.
                        StoreProduct p = products
                            .SingleOrDefault(x => x.ProductID.ToLower() == item.Sku);
                        
                        if (p != null)
                            restored.Add(p);
                    }
                }
            };

            _billing.Connect()
                .ContinueWith(t1 =>
                    {
                        // One event is reused for both types: it is reset before each request and
                        // awaited right after, so the "inapp" and "subs" queries run one after the
                        // other.
                        System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
                    
                        string[] types = new string[] { "inapp", "subs" };

                        bool somethingWrong = false;
                        for (int i = 0; i < types.Length; i++)
                        {
                            try
                            {
                                done.Reset();
                                _billing.SendRequest(new GetPurchases(
                                    types[i],
                                    _requestID++))
                                    .ContinueWith(t2 =>
                                        {
                                            if (t2.Result.Success)
                                                RestoreProducts(t2.Result.PurchasedItems);
                                            else
                                                somethingWrong = true;

                                            done.Set();
                                        });
                            }
                            catch(Exception e)
                            {
                                Android.Util.Log.Debug("IAP", e.Message);
                            }

                            // Each type gets up to 15 seconds; a send that threw never sets the
                            // event and ends here as a failure.
                            if (!done.WaitOne(15000))
                                somethingWrong = true;
                        }

                        // On failure the callback receives the original products array together
                        // with the error, unlike RequestProducts, which passes null.
                        if (!somethingWrong)
                            callback
                                .Invoke(restored.ToArray(), null);
                        else
                            callback
                                .Invoke(products, "Unable to restore products.");
                    });
        }

        public override void BuyProduct(
            StoreProduct product,
            Action<StoreProduct, string> callback
        )
        {
            // The ID is taken before the Buy request is built, so the stored ProductRequest and
            // the request share it.
            int requestID = _requestID++;

            _requests
                .Add(requestID, new ProductRequest()
                {
                    RequestID = requestID,
                    Product = product,
                    Callback = callback
                });

            Buy request = new Buy(product.ProductID, requestID, "inapp", "");
            _billing.SendRequest(request)
                .ContinueWith(t =>
                    {
                        if (t.Result.Success)
                        {
                            callback(product, null);
                        }
                        else
                        {
                            switch (t.Result.ResponseCode)
                            {
                                // An item the user already owns is reported to the caller as a
                                // successful purchase, with no error.
                                case 7: // ITEM_ALREADY_OWNED
                                    callback(product, null);
                                    break;

                                default: 
                                    callback(product, "Unable to buy product. Transaction failed.");
                                    break;
                            }
                        }
                    });
        }

        #region Internal helper methods

        /// <summary>
        /// Disposes the billing service and detaches the result handler, so the activity no longer
        /// references this provider.
        /// </summary>
        protected override void Disposing()
        {
            if (_billing != null)
                _billing.Dispose();

            if (_activity != null)
                _activity.ResultReceived -= Activity_ResultReceived;
        }
        #endregion

        #region Events handlers

        void Activity_ResultReceived(object sender, ActivityResultEventArgs e)
        {
            Android.Util.Log.Debug("IAP", string.Format("RequestCode: {0} ResultCode: {1}", e.RequestCode, e.ResultCode));

            // The billing service decides whether the result belongs to it, and e.Handled is set
            // to its answer.
            if (_billing.HandleActivityResult(e.RequestCode, (int)e.ResultCode, e.Data))
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }
        #endregion
    }
}
