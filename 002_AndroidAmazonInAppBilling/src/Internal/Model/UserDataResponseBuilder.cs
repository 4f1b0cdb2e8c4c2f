/*
 * Wraps a Java builder class so managed code can set a request id, a request status and user data
 * on it, then call build to get a user data response. Each managed member looks up its Java method
 * ID once, caches it in a static field, and then calls across JNI on the wrapped handle. Each
 * overridable member also has a static callback and a handler factory. When a managed subclass
 * overrides the member, these route Java calls on the subclass's Java peer back into the managed
 * override. The setters return a builder, so setter calls can be chained before build.
 */
using System;
using Android.Runtime;
using Android;
using Android.Amazon.InAppBilling.Model;
using Java.Interop;

namespace Android.Amazon.InAppBilling.Internal.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataResponseBuilder']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/internal/model/UserDataResponseBuilder", DoNotGenerateAcw=true)]
	public class UserDataResponseBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class handle. It starts at zero, JNIEnv.FindClass fills it the first
		/// time class_ref is read, and every later lookup reuses it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and the nonvirtual call path read this property, so the Java
		/// class is resolved on first use rather than when the managed type loads.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/internal/model/UserDataResponseBuilder", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType mark the line between this wrapper and managed
		/// subclasses. Every member compares GetType() with ThresholdType to choose between a
		/// virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Returns this exact type, so in a subclass GetType() differs from it and members take the
		/// nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (UserDataResponseBuilder); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether this wrapper takes over the reference, as TransferLocalRef does for one a JNI
		/// call has just returned.
		/// </summary>
		protected UserDataResponseBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, looked up once and used only when the
		/// exact wrapper type is being created.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe UserDataResponseBuilder ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds this managed object for an
			// existing Java object, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of that subclass's
				// own Java peer type. So it is created from GetType() rather than from class_ref,
				// which lets Java calls reach the managed overrides.
				if (GetType () != typeof (UserDataResponseBuilder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the object and returns a local reference, which
				// SetHandle takes over with TransferLocalRef. FinishCreateInstance then runs the
				// Java constructor on that handle.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for n_GetRequestId, made on first demand and held in this static field, so it
		/// stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_getRequestId;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on RequestId. The runtime calls it when
		/// it registers native methods for a managed subclass that overrides the getter.
		/// JNINativeWrapper wraps n_GetRequestId so that managed exceptions are handled at the JNI
		/// boundary.
		/// </summary>
		static Delegate GetGetRequestIdHandler ()
		{
			if (cb_getRequestId == null)
				cb_getRequestId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestId);
			return cb_getRequestId;
		}

		/// <summary>
		/// Java enters here when getRequestId runs on the peer of an overriding subclass.
		/// </summary>
		static IntPtr n_GetRequestId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to this belongs to the Java caller, so
			// the wrapper must not release it.
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed, possibly overridden RequestId and hands Java a new local handle
			// for the result.
			return JNIEnv.ToLocalJniHandle (__this.RequestId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getRequestId, cached on first use. Only the virtual call path reads it.
		/// </summary>
		static IntPtr id_getRequestId;
		public unsafe virtual global::Android.Amazon.InAppBilling.Model.RequestId RequestId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataResponseBuilder']/method[@name='getRequestId' and count(parameter)=0]"
			[Register ("getRequestId", "()Lcom/amazon/device/iap/model/RequestId;", "GetGetRequestIdHandler")]
			get {
				if (id_getRequestId == IntPtr.Zero)
					id_getRequestId = JNIEnv.GetMethodID (class_ref, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;");
				// If this object is exactly the wrapper type, a plain virtual call is enough. For
				// a subclass, the call goes nonvirtually to ThresholdClass so that the Java
				// implementation runs; a virtual call would dispatch back through n_GetRequestId
				// into the managed override and could recurse. The nonvirtual path looks up its
				// method ID on every call and does not use the cache.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallObjectMethod (Handle, id_getRequestId), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getRequestStatus, filled the same way as cb_getRequestId.
		/// </summary>
		static Delegate cb_getRequestStatus;
		#pragma warning disable 0169
		static Delegate GetGetRequestStatusHandler ()
		{
			if (cb_getRequestStatus == null)
				cb_getRequestStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestStatus);
			return cb_getRequestStatus;
		}

		/// <summary>
		/// Same path as n_GetRequestId, but it reads the managed RequestStatus.
		/// </summary>
		static IntPtr n_GetRequestStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getRequestStatus, cached on first use.
		/// </summary>
		static IntPtr id_getRequestStatus;
		public unsafe virtual global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus RequestStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataResponseBuilder']/method[@name='getRequestStatus' and count(parameter)=0]"
			[Register ("getRequestStatus", "()Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;", "GetGetRequestStatusHandler")]
			get {
				if (id_getRequestStatus == IntPtr.Zero)
					id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;");
				// The returned local reference goes to GetObject with TransferLocalRef, so the
				// wrapper owns and releases it. The result is a Java-backed RequestStatus object,
				// not a C# enum.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus> (JNIEnv.CallObjectMethod (Handle, id_getRequestStatus), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestStatus", "()Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getUserData, filled the same way as cb_getRequestId.
		/// </summary>
		static Delegate cb_getUserData;
		#pragma warning disable 0169
		static Delegate GetGetUserDataHandler ()
		{
			if (cb_getUserData == null)
				cb_getUserData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserData);
			return cb_getUserData;
		}

		/// <summary>
		/// Lets a managed subclass that overrides UserData answer Java's getUserData calls.
		/// </summary>
		static IntPtr n_GetUserData (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UserData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getUserData, cached on first use.
		/// </summary>
		static IntPtr id_getUserData;
		public unsafe virtual global::Android.Amazon.InAppBilling.Model.UserData UserData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataResponseBuilder']/method[@name='getUserData' and count(parameter)=0]"
			[Register ("getUserData", "()Lcom/amazon/device/iap/model/UserData;", "GetGetUserDataHandler")]
			get {
				if (id_getUserData == IntPtr.Zero)
					id_getUserData = JNIEnv.GetMethodID (class_ref, "getUserData", "()Lcom/amazon/device/iap/model/UserData;");
				// Same virtual or nonvirtual choice as the other getters. If the Java method
				// returns null, GetObject receives a zero handle and this getter returns null.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserData> (JNIEnv.CallObjectMethod (Handle, id_getUserData), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUserData", "()Lcom/amazon/device/iap/model/UserData;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for build.
		/// </summary>
		static Delegate cb_build;
		#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Java enters here when build runs on the peer of a subclass that overrides Build, so the
		/// managed override produces the response object.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for build, cached on first use.
		/// </summary>
		static IntPtr id_build;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataResponseBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/amazon/device/iap/model/UserDataResponse;", "GetBuildHandler")]
		public unsafe virtual global::Android.Amazon.InAppBilling.Model.UserDataResponse Build ()
		{
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/amazon/device/iap/model/UserDataResponse;");
			// The Java build method forms the response. This wrapper only forwards the call,
			// choosing the virtual or nonvirtual path as the getters do, and wraps the returned
			// object.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/amazon/device/iap/model/UserDataResponse;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for setRequestId. Its delegate type takes one more pointer, for the
		/// argument.
		/// </summary>
		static Delegate cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
		#pragma warning disable 0169
		static Delegate GetSetRequestId_Lcom_amazon_device_iap_model_RequestId_Handler ()
		{
			if (cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_ == null)
				cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_);
			return cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
		}

		/// <summary>
		/// Both native__this and native_p0 are wrapped with DoNotTransfer because those references
		/// belong to the Java caller.
		/// </summary>
		static IntPtr n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Model.RequestId p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The builder returned by the managed SetRequestId, which may be an override, becomes
			// a new local handle for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetRequestId (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setRequestId. The field name carries the Java argument type because the
		/// lookup is keyed by the full signature.
		/// </summary>
		static IntPtr id_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataResponseBuilder']/method[@name='setRequestId' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.RequestId']]"
		[Register ("setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;", "GetSetRequestId_Lcom_amazon_device_iap_model_RequestId_Handler")]
		public unsafe virtual global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder SetRequestId (global::Android.Amazon.InAppBilling.Model.RequestId p0)
		{
			if (id_setRequestId_Lcom_amazon_device_iap_model_RequestId_ == IntPtr.Zero)
				id_setRequestId_Lcom_amazon_device_iap_model_RequestId_ = JNIEnv.GetMethodID (class_ref, "setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;");
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __result;
			// p0 goes to Java as a JValue holding its handle. The builder that the Java method
			// returns is wrapped again by GetObject, so if Java returns the same instance, this
			// may be the same managed object.
			if (GetType () == ThresholdType)
				__result = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (JNIEnv.CallObjectMethod (Handle, id_setRequestId_Lcom_amazon_device_iap_model_RequestId_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__result = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

		/// <summary>
		/// Callback cache for setRequestStatus, built as for setRequestId.
		/// </summary>
		static Delegate cb_setRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_;
		#pragma warning disable 0169
		static Delegate GetSetRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_Handler ()
		{
			if (cb_setRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_ == null)
				cb_setRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_);
			return cb_setRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_;
		}

		/// <summary>
		/// Same path as n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_, with a
		/// RequestStatus argument.
		/// </summary>
		static IntPtr n_SetRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetRequestStatus (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setRequestStatus, cached on first use.
		/// </summary>
		static IntPtr id_setRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataResponseBuilder']/method[@name='setRequestStatus' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.UserDataResponse.RequestStatus']]"
		[Register ("setRequestStatus", "(Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;", "GetSetRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_Handler")]
		public unsafe virtual global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder SetRequestStatus (global::Android.Amazon.InAppBilling.Model.UserDataResponse.RequestStatus p0)
		{
			if (id_setRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_ == IntPtr.Zero)
				id_setRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_ = JNIEnv.GetMethodID (class_ref, "setRequestStatus", "(Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;");
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __result;
			// Same virtual or nonvirtual choice as SetRequestId, passing p0 as a JValue.
			if (GetType () == ThresholdType)
				__result = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (JNIEnv.CallObjectMethod (Handle, id_setRequestStatus_Lcom_amazon_device_iap_model_UserDataResponse_RequestStatus_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__result = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestStatus", "(Lcom/amazon/device/iap/model/UserDataResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

		/// <summary>
		/// Callback cache for setUserData, built as for the other setters.
		/// </summary>
		static Delegate cb_setUserData_Lcom_amazon_device_iap_model_UserData_;
		#pragma warning disable 0169
		static Delegate GetSetUserData_Lcom_amazon_device_iap_model_UserData_Handler ()
		{
			if (cb_setUserData_Lcom_amazon_device_iap_model_UserData_ == null)
				cb_setUserData_Lcom_amazon_device_iap_model_UserData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUserData_Lcom_amazon_device_iap_model_UserData_);
			return cb_setUserData_Lcom_amazon_device_iap_model_UserData_;
		}

		/// <summary>
		/// Lets a managed subclass that overrides SetUserData take Java's setUserData calls.
		/// Neither incoming reference is taken over.
		/// </summary>
		static IntPtr n_SetUserData_Lcom_amazon_device_iap_model_UserData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Model.UserData p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserData> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetUserData (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setUserData, cached on first use.
		/// </summary>
		static IntPtr id_setUserData_Lcom_amazon_device_iap_model_UserData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataResponseBuilder']/method[@name='setUserData' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.UserData']]"
		[Register ("setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;", "GetSetUserData_Lcom_amazon_device_iap_model_UserData_Handler")]
		public unsafe virtual global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder SetUserData (global::Android.Amazon.InAppBilling.Model.UserData p0)
		{
			if (id_setUserData_Lcom_amazon_device_iap_model_UserData_ == IntPtr.Zero)
				id_setUserData_Lcom_amazon_device_iap_model_UserData_ = JNIEnv.GetMethodID (class_ref, "setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;");
			global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder __result;
			// Same call pattern as the other setters. The result is whatever builder the Java
			// method returns, wrapped for managed code.
			if (GetType () == ThresholdType)
				__result = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (JNIEnv.CallObjectMethod (Handle, id_setUserData_Lcom_amazon_device_iap_model_UserData_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__result = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/UserDataResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

	}
}
