/*
 * Declares the managed counterpart of the Java interface com/amazon/device/iap/PurchasingListener,
 * with one callback for each response kind: product data, purchase, purchase updates and user
 * data. Each method's Register attribute pairs it with the Java method name and JNI signature. It
 * also carries a connector string that names a handler on IPurchasingListenerInvoker. The Android
 * binding runtime uses these to route calls between Java and managed implementations.
 */
using System;
using Android.Runtime;
using Android.Amazon.InAppBilling.Model;

namespace Android.Amazon.InAppBilling {
    /// <summary>
    ///  Interface for all of the public methods that should be implemented by any PurchasingListener.
    /// </summary>
    [global::Android.Runtime.Register ("com/amazon/device/iap/PurchasingListener", "", "Android.Amazon.InAppBilling.IPurchasingListenerInvoker")]
    public interface IPurchasingListener : IJavaObject, IDisposable {

        /// <summary>
        /// The JNI signature means one ProductDataResponse argument and a void return, so it must
        /// stay in step with the C# parameter type.
        /// </summary>
        [global::Android.Runtime.Register ("onProductDataResponse", "(Lcom/amazon/device/iap/model/ProductDataResponse;)V", "GetOnProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_Handler:Android.Amazon.InAppBilling.IPurchasingListenerInvoker, Android.Amazon.InAppBilling")]
        void OnProductDataResponse (Android.Amazon.InAppBilling.Model.ProductDataResponse p0);

        /// <summary>
        /// Takes a single PurchaseResponse and returns void, as the signature string encodes.
        /// </summary>
        [global::Android.Runtime.Register ("onPurchaseResponse", "(Lcom/amazon/device/iap/model/PurchaseResponse;)V", "GetOnPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_Handler:Android.Amazon.InAppBilling.IPurchasingListenerInvoker, Android.Amazon.InAppBilling")]
        void OnPurchaseResponse (Android.Amazon.InAppBilling.Model.PurchaseResponse p0);

        /// <summary>
        /// Takes a single PurchaseUpdatesResponse; the handler name in the connector is derived
        /// from the Java method name and its parameter type.
        /// </summary>
        [global::Android.Runtime.Register ("onPurchaseUpdatesResponse", "(Lcom/amazon/device/iap/model/PurchaseUpdatesResponse;)V", "GetOnPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_Handler:Android.Amazon.InAppBilling.IPurchasingListenerInvoker, Android.Amazon.InAppBilling")]
        void OnPurchaseUpdatesResponse (Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse p0);

        /// <summary>
        /// Takes a single UserDataResponse and returns void.
        /// </summary>
        [global::Android.Runtime.Register ("onUserDataResponse", "(Lcom/amazon/device/iap/model/UserDataResponse;)V", "GetOnUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_Handler:Android.Amazon.InAppBilling.IPurchasingListenerInvoker, Android.Amazon.InAppBilling")]
        void OnUserDataResponse (Android.Amazon.InAppBilling.Model.UserDataResponse p0);
    }
}
