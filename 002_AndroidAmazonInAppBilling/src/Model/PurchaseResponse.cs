/*
 * Lets managed code read a Java purchase-response object through JNI. Each member finds a JNI
 * class, method or field ID on first use and caches it in a static IntPtr, then calls into the
 * Java object behind Handle and wraps the returned local reference as a managed object. The outer
 * class exposes the receipt, request ID, user data, request status and a JSON form. The nested
 * RequestStatus mirrors a Java enum: its constants are static properties, and it also offers
 * lookup by name and the full list of values. Both types resolve their Java class lazily through
 * class_ref, and the cached IDs are stored without locking, so two threads calling at the same
 * moment may each repeat the same lookup.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/model/PurchaseResponse", DoNotGenerateAcw=true)]
	public sealed class PurchaseResponse : global::Java.Lang.Object {
		/// <summary>
		/// Stays IntPtr.Zero until class_ref is first read. JNIEnv.FindClass then fills it through
		/// the ref parameter, and later reads reuse it instead of searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and the exact-type constructor path pass this as the Java class,
		/// so the first member used on this type triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/PurchaseResponse", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding covers; it pairs with
		/// ThresholdType below, which names the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PurchaseResponse); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. transfer decides whether this wrapper takes
		/// over the local reference (TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer).
		/// </summary>
		internal PurchaseResponse (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID for the one-argument builder constructor. It is filled only on the
		/// exact-type path below and then reused by later constructions.
		/// </summary>
		static IntPtr id_ctor_Lcom_amazon_device_iap_internal_model_PurchaseResponseBuilder_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/constructor[@name='PurchaseResponse' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.internal.model.PurchaseResponseBuilder']]"
		[Register (".ctor", "(Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;)V", "")]
		public PurchaseResponse (Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
			// object is already attached. Creating another one would leave this wrapper pointing
			// at a second, unrelated instance.
			if (Handle != IntPtr.Zero)
				return;

			// When GetType() is a managed subclass, the Java object is created from the runtime
			// type and a signature string, not from class_ref and the cached ID, so the subclass
			// gets its own Java counterpart.
			if (GetType () != typeof (PurchaseResponse)) {
				// Creation happens in two phases. SetHandle takes ownership of the local reference
				// from StartCreateInstance, so Handle is valid by the time FinishCreateInstance
				// runs the constructor with p0.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;)V", new JValue (p0));
				return;
			}

			// Exact-type path: the constructor ID is looked up on the first construction only.
			if (id_ctor_Lcom_amazon_device_iap_internal_model_PurchaseResponseBuilder_ == IntPtr.Zero)
				id_ctor_Lcom_amazon_device_iap_internal_model_PurchaseResponseBuilder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_PurchaseResponseBuilder_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			// Same two-phase creation as the subclass path, but it uses the cached constructor ID
			// and the class from class_ref.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_PurchaseResponseBuilder_, new JValue (p0));
		}

		/// <summary>
		/// Method ID for getReceipt, filled on the first read of Receipt.
		/// </summary>
		static IntPtr id_getReceipt;
		/// <summary>
		/// Each read calls the Java getter again and wraps a fresh result; nothing is cached on the
		/// managed side except the method ID.
		/// </summary>
		public unsafe global::Android.Amazon.InAppBilling.Model.Receipt Receipt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/method[@name='getReceipt' and count(parameter)=0]"
			[Register ("getReceipt", "()Lcom/amazon/device/iap/model/Receipt;", "GetGetReceiptHandler")]
			get {
				// This lazy-ID check is the pattern every member below repeats: look up once while
				// the ID is zero, then reuse it.
				if (id_getReceipt == IntPtr.Zero)
					id_getReceipt = JNIEnv.GetMethodID (class_ref, "getReceipt", "()Lcom/amazon/device/iap/model/Receipt;");
				// TransferLocalRef hands the local reference from CallObjectMethod to GetObject,
				// so this getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.Receipt> (JNIEnv.CallObjectMethod (Handle, id_getReceipt), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getRequestId, resolved on first use.
		/// </summary>
		static IntPtr id_getRequestId;
		/// <summary>
		/// Calls the Java getRequestId on each read and wraps the result as RequestId.
		/// </summary>
		public unsafe global::Android.Amazon.InAppBilling.Model.RequestId RequestId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/method[@name='getRequestId' and count(parameter)=0]"
			[Register ("getRequestId", "()Lcom/amazon/device/iap/model/RequestId;", "GetGetRequestIdHandler")]
			get {
				if (id_getRequestId == IntPtr.Zero)
					id_getRequestId = JNIEnv.GetMethodID (class_ref, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;");
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallObjectMethod (Handle, id_getRequestId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getRequestStatus, resolved on first use.
		/// </summary>
		static IntPtr id_getRequestStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/method[@name='getRequestStatus' and count(parameter)=0]"
		[Register ("getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;", "")]
		public unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus GetRequestStatus ()
		{
			// Looked up against the outer class_ref. Only the nested RequestStatus members use the
			// enum's own class.
			if (id_getRequestStatus == IntPtr.Zero)
				id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
			// The Java enum constant is wrapped as the nested RequestStatus type, so callers can
			// compare it with the static properties such as Successful.
			return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (JNIEnv.CallObjectMethod (Handle, id_getRequestStatus), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID for getUserData, resolved on first use.
		/// </summary>
		static IntPtr id_getUserData;
		/// <summary>
		/// Calls the Java getUserData on each read and wraps the result as UserData.
		/// </summary>
		public unsafe global::Android.Amazon.InAppBilling.Model.UserData UserData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/method[@name='getUserData' and count(parameter)=0]"
			[Register ("getUserData", "()Lcom/amazon/device/iap/model/UserData;", "GetGetUserDataHandler")]
			get {
				if (id_getUserData == IntPtr.Zero)
					id_getUserData = JNIEnv.GetMethodID (class_ref, "getUserData", "()Lcom/amazon/device/iap/model/UserData;");
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserData> (JNIEnv.CallObjectMethod (Handle, id_getUserData), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for toJSON, resolved on first use.
		/// </summary>
		static IntPtr id_toJSON;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/method[@name='toJSON' and count(parameter)=0]"
		[Register ("toJSON", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject ToJSON ()
		{
			// Same lazy lookup; the ID stays cached for the life of the process.
			if (id_toJSON == IntPtr.Zero)
				id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
			// Returns the Java JSONObject wrapped for managed use. Each call asks the Java side to
			// build it again.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse$RequestStatus']"
		[global::Android.Runtime.Register ("com/amazon/device/iap/model/PurchaseResponse$RequestStatus", DoNotGenerateAcw=true)]
		public sealed class RequestStatus : global::Java.Lang.Enum {
			/// <summary>
			/// Field ID of the Java static field ALREADY_PURCHASED. The getter and setter share it,
			/// so whichever runs first performs the lookup.
			/// </summary>
			static IntPtr ALREADY_PURCHASED_jfieldId;
			/// <summary>
			/// Reads the Java static field on every access and wraps the constant as a
			/// RequestStatus.
			/// </summary>
			public static unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus AlreadyPurchased {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/class[@name='PurchaseResponse$RequestStatus']/field[@name='ALREADY_PURCHASED']"
				[Register ("ALREADY_PURCHASED")]
				get {
					if (ALREADY_PURCHASED_jfieldId == IntPtr.Zero)
						ALREADY_PURCHASED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALREADY_PURCHASED", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					// GetStaticObjectField returns a new local reference, which GetObject takes
					// over through TransferLocalRef.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALREADY_PURCHASED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Writes a new object into the Java static field rather than changing any managed
				// state.
				[Register ("ALREADY_PURCHASED")]
				set {
					if (ALREADY_PURCHASED_jfieldId == IntPtr.Zero)
						ALREADY_PURCHASED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALREADY_PURCHASED", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					// value is turned into a temporary local handle and stored in the field. The
					// local reference is then deleted, because the Java field now holds its own
					// reference.
					IntPtr __ptr = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, ALREADY_PURCHASED_jfieldId, __ptr); JNIEnv.DeleteLocalRef (__ptr);
				}
			}

			/// <summary>
			/// Field ID for FAILED, shared by its getter and setter.
			/// </summary>
			static IntPtr FAILED_jfieldId;
			public static unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus Failed {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/class[@name='PurchaseResponse$RequestStatus']/field[@name='FAILED']"
				[Register ("FAILED")]
				get {
					// Same lazy field-ID pattern as AlreadyPurchased.
					if (FAILED_jfieldId == IntPtr.Zero)
						FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILED", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("FAILED")]
				set {
					if (FAILED_jfieldId == IntPtr.Zero)
						FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILED", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					IntPtr __ptr = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, FAILED_jfieldId, __ptr); JNIEnv.DeleteLocalRef (__ptr);
				}
			}

			/// <summary>
			/// Field ID for INVALID_SKU, shared by its getter and setter.
			/// </summary>
			static IntPtr INVALID_SKU_jfieldId;
			public static unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus InvalidSku {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/class[@name='PurchaseResponse$RequestStatus']/field[@name='INVALID_SKU']"
				[Register ("INVALID_SKU")]
				get {
					// Same lazy field-ID pattern as AlreadyPurchased.
					if (INVALID_SKU_jfieldId == IntPtr.Zero)
						INVALID_SKU_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_SKU", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_SKU_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("INVALID_SKU")]
				set {
					if (INVALID_SKU_jfieldId == IntPtr.Zero)
						INVALID_SKU_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_SKU", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					IntPtr __ptr = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, INVALID_SKU_jfieldId, __ptr); JNIEnv.DeleteLocalRef (__ptr);
				}
			}

			/// <summary>
			/// Field ID for NOT_SUPPORTED, shared by its getter and setter.
			/// </summary>
			static IntPtr NOT_SUPPORTED_jfieldId;
			public static unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus NotSupported {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/class[@name='PurchaseResponse$RequestStatus']/field[@name='NOT_SUPPORTED']"
				[Register ("NOT_SUPPORTED")]
				get {
					// Same lazy field-ID pattern as AlreadyPurchased.
					if (NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SUPPORTED", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_SUPPORTED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("NOT_SUPPORTED")]
				set {
					if (NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SUPPORTED", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					IntPtr __ptr = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, NOT_SUPPORTED_jfieldId, __ptr); JNIEnv.DeleteLocalRef (__ptr);
				}
			}

			/// <summary>
			/// Field ID for SUCCESSFUL, shared by its getter and setter.
			/// </summary>
			static IntPtr SUCCESSFUL_jfieldId;
			public static unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus Successful {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/class[@name='PurchaseResponse$RequestStatus']/field[@name='SUCCESSFUL']"
				[Register ("SUCCESSFUL")]
				get {
					// Same lazy field-ID pattern as AlreadyPurchased.
					if (SUCCESSFUL_jfieldId == IntPtr.Zero)
						SUCCESSFUL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESSFUL", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUCCESSFUL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("SUCCESSFUL")]
				set {
					if (SUCCESSFUL_jfieldId == IntPtr.Zero)
						SUCCESSFUL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESSFUL", "Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
					IntPtr __ptr = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, SUCCESSFUL_jfieldId, __ptr); JNIEnv.DeleteLocalRef (__ptr);
				}
			}

			/// <summary>
			/// Separate from the outer java_class_handle because this caches the enum's own Java
			/// class.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Inside RequestStatus this hides the outer class_ref, so every field and method ID in
			/// the nested type is looked up on the enum class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/amazon/device/iap/model/PurchaseResponse$RequestStatus", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points the base at the enum's Java class, not the outer response class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RequestStatus); }
			}

			/// <summary>
			/// Wraps an existing Java enum constant; transfer decides whether this wrapper owns the
			/// local reference.
			/// </summary>
			internal RequestStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static method ID for safeValueOf, resolved on first use.
			/// </summary>
			static IntPtr id_safeValueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/class[@name='PurchaseResponse$RequestStatus']/method[@name='safeValueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("safeValueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;", "")]
			public static unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus SafeValueOf (string p0)
			{
				if (id_safeValueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_safeValueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "safeValueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
				// p0 is copied into a new Java string local reference, because the JNI call needs
				// a Java object, not a managed string.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The returned constant's local reference passes to the wrapper through
				// TransferLocalRef.
				global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus __ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_safeValueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				// The wrapper is built before this runs, so it is safe to free the temporary Java
				// string here; skipping this step would leak one local reference per call.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Static method ID for the enum's valueOf, resolved on first use.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/class[@name='PurchaseResponse$RequestStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;", "")]
			public static unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus ValueOf (string p0)
			{
				// Looked up on the nested class_ref, so the enum class's own valueOf is the one
				// called.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
				// Same string conversion as SafeValueOf. Java's enum valueOf matches the constant
				// name exactly, so "FAILED" maps to Failed but "failed" does not.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus __ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				// Frees the temporary Java string after the result has been wrapped.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Static method ID for values, resolved on first use.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='PurchaseResponse']/class[@name='PurchaseResponse$RequestStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;", "")]
			public static unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus[] Values ()
			{
				// Same lazy lookup against the enum class.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
				// JNIEnv.GetArray converts the returned Java array into a managed array of
				// RequestStatus wrappers, in Java declaration order. The cast is needed because
				// GetArray's result is typed as a general array.
				return (global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus));
			}

		}

	}
}
