/*
 * Wraps a Java in-app purchase product-data response so managed code can read its product map,
 * request id, unavailable SKU set, status and JSON form through JNI. Each member lazily caches its
 * JNI method ID in a static field, then calls the Java method virtually when the instance is
 * exactly this type, or nonvirtually against this class when it is a managed subclass, so an
 * override that calls base does not dispatch back into itself. The static Get...Handler and n_
 * pairs serve the opposite direction: when Java invokes one of these methods on a managed
 * subclass, the Register connector names a handler whose cached delegate finds the managed wrapper
 * and returns its result as a local JNI handle. The nested RequestStatus mirrors the Java enum of
 * the response outcome and reads its constants through cached static field IDs.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	[Register ("com/amazon/device/iap/model/ProductDataResponse", DoNotGenerateAcw=true)]
	public class ProductDataResponse : Java.Lang.Object
	{
		/// <summary>
		/// Global reference to the Java class, filled by FindClass on the first class_ref access
		/// and reused afterwards; zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Constructor method ID, looked up only on the first direct construction of this exact
		/// type.
		/// </summary>
		static IntPtr id_ctor_Lcom_amazon_device_iap_internal_model_ProductDataResponseBuilder_;
		/// <summary>
		/// Each cb_ delegate is built once by its Get...Handler and kept so the same delegate is
		/// handed out on every registration; each matching id_ field caches the Java method ID for
		/// the managed-to-Java direction.
		/// </summary>
		static Delegate cb_getProductData;
		static IntPtr id_getProductData;
		static Delegate cb_getRequestId;
		static IntPtr id_getRequestId;
		static Delegate cb_getUnavailableSkus;
		static IntPtr id_getUnavailableSkus;
		static Delegate cb_getRequestStatus;
		static IntPtr id_getRequestStatus;
		static Delegate cb_toJSON;
		static IntPtr id_toJSON;

		/// <summary>
		/// Resolves the class once and then returns the cached handle, so every member below shares
		/// one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/ProductDataResponse", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used with ThresholdType by every getter to decide between a virtual and a nonvirtual
		/// Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ProductDataResponse); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the
		/// reference or only borrows it.
		/// </summary>
		protected ProductDataResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;)V", "")]
		public ProductDataResponse (Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists and is bound to this object, so
			// creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass must be created from its own runtime type so that the Java class
			// matching the subclass is instantiated instead of the base class.
			if (GetType () != typeof (ProductDataResponse)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// The Java object is allocated first and its constructor runs only after SetHandle
				// has bound it, so any call into managed code during Java construction finds this
				// wrapper.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;)V", new JValue (p0));
				return;
			}

			// The ID is cached only on this path; the subclass path above resolves its constructor
			// by signature instead.
			if (id_ctor_Lcom_amazon_device_iap_internal_model_ProductDataResponseBuilder_ == IntPtr.Zero)
				id_ctor_Lcom_amazon_device_iap_internal_model_ProductDataResponseBuilder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_ProductDataResponseBuilder_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_ProductDataResponseBuilder_, new JValue (p0));
		}

		/// <summary>
		/// Returns the delegate that Java uses to reach n_GetProductData, creating it on first use.
		/// </summary>
		static Delegate GetGetProductDataHandler ()
		{
			if (cb_getProductData == null)
				cb_getProductData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductData);
			return cb_getProductData;
		}

		/// <summary>
		/// Entry point for calls from Java; native__this is borrowed from the JNI frame, hence
		/// DoNotTransfer, and the managed dictionary is turned into a new local Java Map reference
		/// that is handed back to Java.
		/// </summary>
		static IntPtr n_GetProductData (IntPtr jnienv, IntPtr native__this)
		{
			ProductDataResponse __this = Java.Lang.Object.GetObject<ProductDataResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, Android.Amazon.InAppBilling.Model.Product>.ToLocalJniHandle (__this.ProductData);
		}

		/// <summary>
		/// Returns a managed dictionary view over the Java Map of SKU strings to Product, taking
		/// ownership of the local reference the call returns.
		/// </summary>
		public virtual System.Collections.Generic.IDictionary<string, Android.Amazon.InAppBilling.Model.Product> ProductData
		{
			[Register ("getProductData", "()Ljava/util/Map;", "GetGetProductDataHandler")]
			get {
				if (id_getProductData == IntPtr.Zero)
					id_getProductData = JNIEnv.GetMethodID (class_ref, "getProductData", "()Ljava/util/Map;");

				// Only an exact ProductDataResponse uses the cached ID and a virtual call;
				// subclasses go nonvirtual and look up the method ID on each call.
				if (GetType () == ThresholdType)
					return JavaDictionary<string, Android.Amazon.InAppBilling.Model.Product>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getProductData), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, Android.Amazon.InAppBilling.Model.Product>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductData", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRequestIdHandler ()
		{
			if (cb_getRequestId == null)
				cb_getRequestId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestId);
			return cb_getRequestId;
		}

		/// <summary>
		/// Same pattern as n_GetProductData: resolve the borrowed managed wrapper, read its
		/// property, return a local reference for Java to consume.
		/// </summary>
		static IntPtr n_GetRequestId (IntPtr jnienv, IntPtr native__this)
		{
			ProductDataResponse __this = Java.Lang.Object.GetObject<ProductDataResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestId);
		}

		/// <summary>
		/// Identifier of the request this response answers, wrapped from the local reference
		/// returned by getRequestId.
		/// </summary>
		public virtual Android.Amazon.InAppBilling.Model.RequestId RequestId
		{
			[Register ("getRequestId", "()Lcom/amazon/device/iap/model/RequestId;", "GetGetRequestIdHandler")]
			get {
				if (id_getRequestId == IntPtr.Zero)
					id_getRequestId = JNIEnv.GetMethodID (class_ref, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;");

				// Virtual call for the exact type, nonvirtual call against ThresholdClass for
				// subclasses, as in ProductData.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallObjectMethod (Handle, id_getRequestId), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetUnavailableSkusHandler ()
		{
			if (cb_getUnavailableSkus == null)
				cb_getUnavailableSkus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnavailableSkus);
			return cb_getUnavailableSkus;
		}

		/// <summary>
		/// Converts the managed collection back into a local Java Set reference for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetUnavailableSkus (IntPtr jnienv, IntPtr native__this)
		{
			ProductDataResponse __this = Java.Lang.Object.GetObject<ProductDataResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaSet<string>.ToLocalJniHandle (__this.UnavailableSkus);
		}

		/// <summary>
		/// Exposes the Java Set of SKU strings as an ICollection, so each access to its contents
		/// passes through JNI to that Java set.
		/// </summary>
		public virtual System.Collections.Generic.ICollection<string> UnavailableSkus
		{
			[Register ("getUnavailableSkus", "()Ljava/util/Set;", "GetGetUnavailableSkusHandler")]
			get {
				if (id_getUnavailableSkus == IntPtr.Zero)
					id_getUnavailableSkus = JNIEnv.GetMethodID (class_ref, "getUnavailableSkus", "()Ljava/util/Set;");

				if (GetType () == ThresholdType)
					return JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getUnavailableSkus), JniHandleOwnership.TransferLocalRef);
				else
					return JavaSet<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnavailableSkus", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRequestStatusHandler ()
		{
			if (cb_getRequestStatus == null)
				cb_getRequestStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestStatus);
			return cb_getRequestStatus;
		}

		/// <summary>
		/// Java-side entry that forwards to the managed GetRequestStatus, so a subclass override of
		/// it is what Java observes.
		/// </summary>
		static IntPtr n_GetRequestStatus (IntPtr jnienv, IntPtr native__this)
		{
			ProductDataResponse __this = Java.Lang.Object.GetObject<ProductDataResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetRequestStatus ());
		}

		/// <summary>
		/// Returns the response's status as a RequestStatus wrapper obtained from
		/// getRequestStatus's returned reference.
		/// </summary>
		[Register ("getRequestStatus", "()Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;", "GetGetRequestStatusHandler")]
		public virtual Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus GetRequestStatus ()
		{
			if (id_getRequestStatus == IntPtr.Zero)
				id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");

			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (JNIEnv.CallObjectMethod (Handle, id_getRequestStatus), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestStatus", "()Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetToJSONHandler ()
		{
			if (cb_toJSON == null)
				cb_toJSON = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJSON);
			return cb_toJSON;
		}

		/// <summary>
		/// Java-side entry that forwards to the managed ToJSON and returns its JSONObject as a
		/// local reference.
		/// </summary>
		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			ProductDataResponse __this = Java.Lang.Object.GetObject<ProductDataResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
		}

		/// <summary>
		/// Returns the JSON form built by the Java object, wrapped as an Org.Json.JSONObject that
		/// owns the returned local reference.
		/// </summary>
		[Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public virtual Org.Json.JSONObject ToJSON ()
		{
			if (id_toJSON == IntPtr.Zero)
				id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");

			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<Org.Json.JSONObject> (JNIEnv.CallObjectMethod (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toJSON", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Wraps the Java enum nested in the response; Failed, NotSupported and Successful are the
		/// three constants this wrapper exposes.
		/// </summary>
		[Register ("com/amazon/device/iap/model/ProductDataResponse$RequestStatus", DoNotGenerateAcw=true)]
		public sealed class RequestStatus : Java.Lang.Enum
		{
			/// <summary>
			/// Static field IDs for the constants, each resolved on first access to its property
			/// and reused afterwards.
			/// </summary>
			static IntPtr FAILED_jfieldId;
			static IntPtr NOT_SUPPORTED_jfieldId;
			static IntPtr SUCCESSFUL_jfieldId;
			internal static IntPtr java_class_handle;
			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;

			/// <summary>
			/// Each read fetches the static field again and wraps the local reference returned, so
			/// repeated reads do not reuse an earlier managed instance.
			/// </summary>
			[Register ("FAILED")]
			public static Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus Failed {
				get {
					if (FAILED_jfieldId == IntPtr.Zero)
						FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILED", "Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FAILED_jfieldId);
					return Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// The value is converted to a local reference, written into the static field, and
				// that local reference is deleted at once so it does not accumulate.
				set {
					if (FAILED_jfieldId == IntPtr.Zero)
						FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILED", "Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, FAILED_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("NOT_SUPPORTED")]
			public static Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus NotSupported {
				get {
					if (NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SUPPORTED", "Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_SUPPORTED_jfieldId);
					return Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SUPPORTED", "Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, NOT_SUPPORTED_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("SUCCESSFUL")]
			public static Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus Successful {
				get {
					if (SUCCESSFUL_jfieldId == IntPtr.Zero)
						SUCCESSFUL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESSFUL", "Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUCCESSFUL_jfieldId);
					return Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (SUCCESSFUL_jfieldId == IntPtr.Zero)
						SUCCESSFUL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESSFUL", "Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, SUCCESSFUL_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// The enum has its own cached class reference, separate from the outer class's
			/// java_class_handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/amazon/device/iap/model/ProductDataResponse$RequestStatus", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus); }
			}

			/// <summary>
			/// Internal so instances only come from existing Java references, such as the static
			/// fields and methods here.
			/// </summary>
			internal RequestStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Java's Enum.valueOf accepts only the exact name of a constant; the temporary Java
			/// string is deleted right after the call.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;", "")]
			public static Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus __ret = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Calls the Java values() method and copies the returned Java array into a managed
			/// array of RequestStatus wrappers.
			/// </summary>
			[Register ("values", "()[Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;", "")]
			public static Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
				return (Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus));
			}
		}
	}
}
