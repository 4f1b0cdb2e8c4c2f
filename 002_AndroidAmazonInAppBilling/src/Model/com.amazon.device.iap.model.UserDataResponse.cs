/*
 * Wraps a Java response object that carries a request identifier, a user-data object and a request
 * status, together with the nested Java enum of those statuses. The response exposes its parts
 * through RequestId, UserData and GetRequestStatus, each a lazily resolved JNI method call on the
 * wrapped Handle whose local result reference is handed to GetObject. The nested RequestStatus
 * reads its three constants from static Java fields and offers valueOf and values for lookup by
 * name and for enumeration. None of the values are stored on the managed side: only JNI IDs and
 * class references are cached, and every read asks Java again.
 */
using System;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/model/UserDataResponse", DoNotGenerateAcw=true)]
	public sealed class UserDataResponse : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/field[@name='RequestStatus']"
		[global::Android.Runtime.Register ("com/amazon/device/iap/model/UserDataResponse$RequestStatus", DoNotGenerateAcw=true)]
		public sealed class RequestStatus : global::Java.Lang.Enum {
			/// <summary>
			/// Each constant below has its own cached field ID; zero means that ID has not been
			/// looked up yet.
			/// </summary>
			static IntPtr FAILED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/field[@name='RequestStatus']/field[@name='FAILED']"
			[Register ("FAILED")]
			public static global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus Failed {
				get {
					if (FAILED_jfieldId == IntPtr.Zero)
						FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILED", "Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
			
					// Reads the Java FAILED constant on every get and wraps the returned local
					// reference; the field ID is the only thing kept between calls.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (FAILED_jfieldId == IntPtr.Zero)
						FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILED", "Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, FAILED_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr NOT_SUPPORTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/field[@name='RequestStatus']/field[@name='NOT_SUPPORTED']"
			[Register ("NOT_SUPPORTED")]
			public static global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus NotSupported {
				get {
					if (NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SUPPORTED", "Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
			
					// Same path as Failed, for the Java NOT_SUPPORTED constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_SUPPORTED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SUPPORTED", "Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, NOT_SUPPORTED_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr SUCCESSFUL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/field[@name='RequestStatus']/field[@name='SUCCESSFUL']"
			[Register ("SUCCESSFUL")]
			public static global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus Successful {
				get {
					if (SUCCESSFUL_jfieldId == IntPtr.Zero)
						SUCCESSFUL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESSFUL", "Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
			
					// Same path as Failed, for the Java SUCCESSFUL constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUCCESSFUL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (SUCCESSFUL_jfieldId == IntPtr.Zero)
						SUCCESSFUL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESSFUL", "Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, SUCCESSFUL_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Class cache for the nested enum, used by all of its constants and static methods.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The $ separates outer and nested class in the JNI binary name; with the
					// outer name alone, FindClass would resolve UserDataResponse and the field
					// lookups above would fail.
					return JNIEnv.FindClass ("com/amazon/device/iap/model/UserDataResponse$RequestStatus", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RequestStatus); }
			}

			/// <summary>
			/// Enum wrappers are only built around existing Java references, since a Java enum
			/// constant cannot be constructed from outside its class.
			/// </summary>
			internal RequestStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached static method ID for valueOf, resolved with GetStaticMethodID because the
			/// Java method is static and is called on class_ref, not on an instance.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/field[@name='RequestStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;", "")]
			public static unsafe global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
				// The name is copied into a new Java string whose local reference must stay valid
				// until the call returns, so it is deleted only after the result has been wrapped.
				// Example: ValueOf("SUCCESSFUL") yields the same Java constant as the Successful
				// property, while a name that matches no constant, including one differing only in
				// case, makes Java's valueOf throw IllegalArgumentException.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus __ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/field[@name='RequestStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;", "")]
			public static unsafe global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
				// values returns a Java array of the constants in their declaration order;
				// GetArray converts it into managed RequestStatus wrappers and releases the array
				// reference, and the cast is needed because GetArray returns a plain Array.
				return (global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus));
			}

		}
		/// <summary>
		/// Class cache for the outer response class, separate from the nested enum's own
		/// java_class_handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/UserDataResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UserDataResponse); }
		}

		/// <summary>
		/// Wraps an existing Java response; transfer decides whether the wrapper takes over the
		/// reference.
		/// </summary>
		internal UserDataResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached constructor ID for the builder constructor, filled on the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor_Lcom_amazon_device_iap_internal_model_UserDataResponseBuilder_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/constructor[@name='UserDataResponse' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.internal.model.UserDataResponseBuilder']]"
		[Register (".ctor", "(Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;)V", "")]
		public unsafe UserDataResponse (global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java side already created the object and only the managed
			// peer is being attached, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (UserDataResponse)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;)V", new JValue (p0));
				return;
			}

			// The constructor ID is looked up once; the Java object is allocated and adopted
			// through SetHandle first, and the Java constructor runs on it afterwards in
			// FinishCreateInstance with the builder argument.
			if (id_ctor_Lcom_amazon_device_iap_internal_model_UserDataResponseBuilder_ == IntPtr.Zero)
				id_ctor_Lcom_amazon_device_iap_internal_model_UserDataResponseBuilder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_UserDataResponseBuilder_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_UserDataResponseBuilder_, new JValue (p0));
		}

		static IntPtr id_getRequestId;
		public unsafe RequestId RequestId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/method[@name='getRequestId' and count(parameter)=0]"
			[Register ("getRequestId", "()Lcom/amazon/device/iap/model/RequestId;", "GetGetRequestIdHandler")]
			get {
				if (id_getRequestId == IntPtr.Zero)
					id_getRequestId = JNIEnv.GetMethodID (class_ref, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;");
				// Calls getRequestId on each read and wraps the returned reference as a RequestId;
				// nothing is cached except the method ID.
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallObjectMethod  (Handle, id_getRequestId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getUserData;
		public unsafe UserData UserData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/method[@name='getUserData' and count(parameter)=0]"
			[Register ("getUserData", "()Lcom/amazon/device/iap/model/UserData;", "GetGetUserDataHandler")]
			get {
				if (id_getUserData == IntPtr.Zero)
					id_getUserData = JNIEnv.GetMethodID (class_ref, "getUserData", "()Lcom/amazon/device/iap/model/UserData;");
				// Calls getUserData on each read and wraps the result as the UserData wrapper, so
				// repeated reads cross JNI each time.
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserData> (JNIEnv.CallObjectMethod  (Handle, id_getUserData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getRequestStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/method[@name='getRequestStatus' and count(parameter)=0]"
		[Register ("getRequestStatus", "()Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;", "")]
		public unsafe global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus GetRequestStatus ()
		{
			if (id_getRequestStatus == IntPtr.Zero)
				id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
			// The status is fetched from Java on every call; to tell which case applies, compare
			// the result with the Successful, Failed or NotSupported constants of the nested
			// RequestStatus.
			return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus> (JNIEnv.CallObjectMethod (Handle, id_getRequestStatus), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_toJSON;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserDataResponse']/method[@name='toJSON' and count(parameter)=0]"
		[Register ("toJSON", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject ToJSON ()
		{
			if (id_toJSON == IntPtr.Zero)
				id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
			// Each call asks Java for a new JSONObject describing this response and wraps the
			// returned local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
		}

	}
}
