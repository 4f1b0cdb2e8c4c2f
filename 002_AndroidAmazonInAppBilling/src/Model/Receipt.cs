using System;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Receipt']"
	/// <summary>
	/// Proof of one purchase: which SKU, of which product type, when it was bought and, if so, when
	/// it was cancelled. Instances come from Java, through ReceiptBuilder.Build or a response.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/device/iap/model/Receipt", DoNotGenerateAcw=true)]
	public sealed class Receipt : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/Receipt", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Receipt); }
		}

		internal Receipt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getCancelDate;
		/// <summary>
		/// Null while the purchase stands.
		/// </summary>
		public unsafe global::Java.Util.Date CancelDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Receipt']/method[@name='getCancelDate' and count(parameter)=0]"
			[Register ("getCancelDate", "()Ljava/util/Date;", "GetGetCancelDateHandler")]
			get {
				if (id_getCancelDate == IntPtr.Zero)
					id_getCancelDate = JNIEnv.GetMethodID (class_ref, "getCancelDate", "()Ljava/util/Date;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getCancelDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getProductType;
		public unsafe global::Android.Amazon.InAppBilling.Model.ProductType ProductType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Receipt']/method[@name='getProductType' and count(parameter)=0]"
			[Register ("getProductType", "()Lcom/amazon/device/iap/model/ProductType;", "GetGetProductTypeHandler")]
			get {
				if (id_getProductType == IntPtr.Zero)
					id_getProductType = JNIEnv.GetMethodID (class_ref, "getProductType", "()Lcom/amazon/device/iap/model/ProductType;");
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductType> (JNIEnv.CallObjectMethod (Handle, id_getProductType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPurchaseDate;
		public unsafe global::Java.Util.Date PurchaseDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Receipt']/method[@name='getPurchaseDate' and count(parameter)=0]"
			[Register ("getPurchaseDate", "()Ljava/util/Date;", "GetGetPurchaseDateHandler")]
			get {
				if (id_getPurchaseDate == IntPtr.Zero)
					id_getPurchaseDate = JNIEnv.GetMethodID (class_ref, "getPurchaseDate", "()Ljava/util/Date;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getPurchaseDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getReceiptId;
		/// <summary>
		/// The id that PurchasingService.NotifyFulfillment takes.
		/// </summary>
		public string ReceiptId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Receipt']/method[@name='getReceiptId' and count(parameter)=0]"
			[Register ("getReceiptId", "()Ljava/lang/String;", "GetGetReceiptIdHandler")]
			get {
				if (id_getReceiptId == IntPtr.Zero)
					id_getReceiptId = JNIEnv.GetMethodID (class_ref, "getReceiptId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getReceiptId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSku;
		public string Sku {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Receipt']/method[@name='getSku' and count(parameter)=0]"
			[Register ("getSku", "()Ljava/lang/String;", "GetGetSkuHandler")]
			get {
				if (id_getSku == IntPtr.Zero)
					id_getSku = JNIEnv.GetMethodID (class_ref, "getSku", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSku), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isCanceled;
		public bool IsCanceled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Receipt']/method[@name='isCanceled' and count(parameter)=0]"
			[Register ("isCanceled", "()Z", "GetIsCanceledHandler")]
			get {
				if (id_isCanceled == IntPtr.Zero)
					id_isCanceled = JNIEnv.GetMethodID (class_ref, "isCanceled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isCanceled);
			}
		}

	}
}
