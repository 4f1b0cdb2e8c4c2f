/*
 * Wraps the Java PurchaseUpdatesResponse object so C# code can read its receipts, its has-more
 * flag and its request status through JNI. Each member looks up its Java class, method or field id
 * on first use, keeps it in a static field and then calls into Java on the wrapped Handle. The
 * nested RequestStatus binds the Java enum and exposes Successful as a read of its static field.
 * Both types are built from an existing Java reference through their internal constructors.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseUpdatesResponse']"
	/// <summary>
	/// One page of the user's receipts, answering PurchasingService.GetPurchaseUpdates. HasMore
	/// says another request will bring the next page.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/device/iap/model/PurchaseUpdatesResponse", DoNotGenerateAcw=true)]
	public sealed class PurchaseUpdatesResponse : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseUpdatesResponse.RequestStatus']"
		[global::Android.Runtime.Register ("com/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus", DoNotGenerateAcw=true)]
		public sealed class RequestStatus : global::Java.Lang.Enum {

			/// <summary>
			/// Zero means the id has not been looked up yet, so the first read of Successful fills
			/// it and later reads reuse it.
			/// </summary>
			static IntPtr SUCCESSFUL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseUpdatesResponse.RequestStatus']/field[@name='SUCCESSFUL']"
			[Register ("SUCCESSFUL")]
			public static global::Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus Successful {
				get {
					if (SUCCESSFUL_jfieldId == IntPtr.Zero)
						SUCCESSFUL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESSFUL", "Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;");
					// The static field is read from Java again on every get, so the cached id
					// saves only the lookup, not the call.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUCCESSFUL_jfieldId);
					// TransferLocalRef hands the local reference returned by Java to the wrapper,
					// which then owns its release.
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr java_class_handle;
			/// <summary>
			/// FindClass stores the class handle in java_class_handle on the first call and returns
			/// the stored handle afterwards.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			/// C# type this binding stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RequestStatus); }
			}

			/// <summary>
			/// Wraps a reference that already exists in Java; transfer says whether the wrapper
			/// takes over that reference.
			/// </summary>
			internal RequestStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// The outer class keeps its own handle, apart from the one cached for the nested enum.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/PurchaseUpdatesResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PurchaseUpdatesResponse); }
		}

		internal PurchaseUpdatesResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Filled by the first read of Receipts, the same way as the other cached ids.
		/// </summary>
		static IntPtr id_getReceipts;
		/// <summary>
		/// Each read calls into Java and copies the list.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Android.Amazon.InAppBilling.Model.Receipt> Receipts {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseUpdatesResponse']/method[@name='getReceipts' and count(parameter)=0]"
			[Register ("getReceipts", "()Ljava/util/List;", "GetGetReceiptsHandler")]
			get {
				if (id_getReceipts == IntPtr.Zero)
					id_getReceipts = JNIEnv.GetMethodID (class_ref, "getReceipts", "()Ljava/util/List;");
				// FromJniHandle turns the returned java.util.List into an IList of Receipt and
				// takes over its local reference.
				return JavaList<global::Android.Amazon.InAppBilling.Model.Receipt>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getReceipts), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_hasMore;
		public unsafe bool HasMore {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseUpdatesResponse']/method[@name='hasMore' and count(parameter)=0]"
			[Register ("hasMore", "()Z", "GetHasMoreHandler")]
			get {
				// The id is looked up once; the boolean itself is fetched from Java on each read.
				if (id_hasMore == IntPtr.Zero)
					id_hasMore = JNIEnv.GetMethodID (class_ref, "hasMore", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_hasMore);
			}
		}

		static IntPtr id_getRequestStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseUpdatesResponse']/method[@name='getRequestStatus' and count(parameter)=0]"
		[Register ("getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;", "")]
		public unsafe global::Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus GetRequestStatus ()
		{
			if (id_getRequestStatus == IntPtr.Zero)
				id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;");
			// The returned enum value is wrapped as RequestStatus, to be compared against values
			// such as RequestStatus.Successful.
			return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus> (JNIEnv.CallObjectMethod (Handle, id_getRequestStatus), JniHandleOwnership.TransferLocalRef);
		}

	}
}
