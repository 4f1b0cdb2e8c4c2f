/*
 * Registers a listener with the Amazon in-app purchasing binding, buys "noads", then asks for
 * purchase updates, and waits up to ten seconds for each answer through task completion sources
 * that the listener completes. The purchase must fail without a receipt, and the restore must
 * succeed with no receipts and nothing more to fetch.
 */
using System;
using System.Threading.Tasks;
using Android.Amazon.InAppBilling;
using Android.Amazon.InAppBilling.Model;
using Xunit;

namespace GalveVel.Tests
{
    public class AmazonBillingTests
    {
        [Fact]
        public void PurchaseThroughTheBindingFailsAndRestoreFindsNothingOwned()
        {
            var listener = new Listener();
            // The listener goes in before any request, so that both responses have somewhere to
            // arrive.
            PurchasingService.RegisterListener(null, listener);

            RequestId purchase = PurchasingService.Purchase("noads");
            Assert.True(listener.Purchase.Task.Wait(TimeSpan.FromSeconds(10)));
            PurchaseResponse bought = listener.Purchase.Task.Result;
            // The response must carry the very RequestId object that Purchase returned; that
            // identity ties the answer to this request.
            Assert.Same(purchase, bought.RequestId);
            Assert.Same(PurchaseResponse.RequestStatus.Failed, bought.GetRequestStatus());
            Assert.Null(bought.Receipt);

            PurchasingService.GetPurchaseUpdates(false);
            Assert.True(listener.Updates.Task.Wait(TimeSpan.FromSeconds(10)));
            PurchaseUpdatesResponse owned = listener.Updates.Task.Result;
            Assert.Same(PurchaseUpdatesResponse.RequestStatus.Successful, owned.GetRequestStatus());
            Assert.Empty(owned.Receipts);
            Assert.False(owned.HasMore);
        }

        /// <summary>
        /// Deriving from Java.Lang.Object is what lets a .NET class implement a bound Java
        /// interface such as IPurchasingListener.
        /// </summary>
        private class Listener : Java.Lang.Object, IPurchasingListener
        {
            public readonly TaskCompletionSource<PurchaseResponse> Purchase = new TaskCompletionSource<PurchaseResponse>();
            public readonly TaskCompletionSource<PurchaseUpdatesResponse> Updates = new TaskCompletionSource<PurchaseUpdatesResponse>();

            public void OnProductDataResponse(ProductDataResponse p0) { }

            /// <summary>
            /// TrySetResult keeps a second response from throwing; only the first is kept.
            /// </summary>
            public void OnPurchaseResponse(PurchaseResponse p0) { Purchase.TrySetResult(p0); }

            public void OnPurchaseUpdatesResponse(PurchaseUpdatesResponse p0) { Updates.TrySetResult(p0); }

            public void OnUserDataResponse(UserDataResponse p0) { }
        }
    }
}
