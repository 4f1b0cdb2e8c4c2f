// Plain stand-in for the Google Play in-app billing binding (Android.Play.InAppBilling): the
// requests sent to BillingService and its answer, with the details of products and purchases.
using System.Collections.Generic;

namespace Android.Play.InAppBilling
{
    /// <summary>
    /// A request to the billing service; itemType is "inapp" or "subs".
    /// </summary>
    public abstract class BillingRequest
    {
        protected BillingRequest(string itemType, int requestID)
        {
            this.ItemType = itemType;
            this.RequestID = requestID;
        }

        public string ItemType { get; private set; }

        public int RequestID { get; private set; }
    }

    /// <summary>
    /// Asks for the details of some products.
    /// </summary>
    public class GetSkuDetails : BillingRequest
    {
        public GetSkuDetails(string itemType, int requestID, List<string> skus)
            : base(itemType, requestID)
        {
            this.Skus = skus;
        }

        public List<string> Skus { get; private set; }
    }

    /// <summary>
    /// Asks for the products the user owns.
    /// </summary>
    public class GetPurchases : BillingRequest
    {
        public GetPurchases(string itemType, int requestID)
            : base(itemType, requestID)
        {
        }
    }

    /// <summary>
    /// Asks to buy a product.
    /// </summary>
    public class Buy : BillingRequest
    {
        public Buy(string sku, int requestID, string itemType, string developerPayload)
            : base(itemType, requestID)
        {
            this.Sku = sku;
            this.DeveloperPayload = developerPayload;
        }

        public string Sku { get; private set; }

        public string DeveloperPayload { get; private set; }
    }

    /// <summary>
    /// The answer to a request: Success, or a Play response code (1 user cancelled,
    /// 7 item already owned, ...).
    /// </summary>
    public class BillingResponse
    {
        public int RequestID { get; internal set; }

        public bool Success { get; internal set; }

        public int ResponseCode { get; internal set; }

        public List<SkuDetail> Details { get; internal set; }

        public List<Purchase> PurchasedItems { get; internal set; }
    }

    /// <summary>
    /// Details of a product offered by the store.
    /// </summary>
    public class SkuDetail
    {
        public string Sku { get; internal set; }

        public string Title { get; internal set; }

        public string Description { get; internal set; }

        public string Price { get; internal set; }
    }

    /// <summary>
    /// A product the user owns.
    /// </summary>
    public class Purchase
    {
        public string Sku { get; internal set; }
    }
}
