/*
 * Wraps a Java builder object so .NET code can set product data, a request id, a request status
 * and a set of unavailable SKUs, then call Build to get a ProductDataResponse. Each property and
 * method forwards to the Java method of the same name over JNI, caching the class reference and
 * each method ID in static fields on first use. Calls on an instance of exactly this type dispatch
 * virtually, while calls on a managed subclass go nonvirtually to the Java implementation on
 * ThresholdClass. For subclasses, the static Get...Handler methods named in the Register
 * attributes give Java a delegate to the matching n_ method, so Java calls reach the managed
 * override. Setters return a builder, so calls can be chained before Build.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Internal.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ProductDataResponseBuilder']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/internal/model/ProductDataResponseBuilder", DoNotGenerateAcw=true)]
	public class ProductDataResponseBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Cached reference to the Java class; it stays zero until class_ref is first read, after
		/// which FindClass reuses it through the ref argument instead of looking the class up
		/// again.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Resolves the Java class on first access and returns the cached handle afterwards; every
		/// method-ID lookup and the constructor below start from this handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/internal/model/ProductDataResponseBuilder", ref java_class_handle);
			}
		}

		/// <summary>
		/// Class used for nonvirtual calls when the instance is a managed subclass, so the Java
		/// implementation runs instead of dispatching back into the managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member: when they are equal the object is a plain
		/// wrapper, so an ordinary virtual JNI call with the cached method ID is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ProductDataResponseBuilder); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the wrapper whether it takes over the
		/// given reference or must leave it to the caller.
		/// </summary>
		protected ProductDataResponseBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, looked up once on the first direct
		/// construction of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ProductDataResponseBuilder']/constructor[@name='ProductDataResponseBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProductDataResponseBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and is now
			// activating its managed peer; in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java instance of its own peer class, found from
			// GetType(), so that Java calls to overridden methods come back to .NET; constructing
			// the base Java class here would bypass those overrides.
			if (GetType () != typeof (ProductDataResponseBuilder)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only allocates the Java object; FinishCreateInstance then
				// runs its constructor, which is why the handle must be set between the two calls.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Direct construction of this exact type: fetch the constructor ID lazily, then
			// allocate and initialize through the same start/finish pair using class_ref.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Delegate for the getProductData callback, created at most once by the handler below and
		/// reused for every later registration.
		/// </summary>
		static Delegate cb_getProductData;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on ProductData's getter; the
		/// runtime calls it when registering a subclass's Java methods, so a Java call to
		/// getProductData lands in n_GetProductData.
		/// </summary>
		static Delegate GetGetProductDataHandler ()
		{
			if (cb_getProductData == null)
				cb_getProductData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductData);
			return cb_getProductData;
		}

		/// <summary>
		/// Entry point from Java: jnienv and native__this come from the JNI call, and the value
		/// returned must be a local reference that the Java side receives as the method's result.
		/// </summary>
		static IntPtr n_GetProductData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the Java caller; GetObject only
			// maps it to the managed peer without taking it over.
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property through virtual dispatch, so a managed override supplies the map,
			// and ToLocalJniHandle turns the dictionary into a Java Map reference for the caller.
			return JavaDictionary<string, global::Android.Amazon.InAppBilling.Model.Product>.ToLocalJniHandle (__this.ProductData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getProductData, fetched from class_ref on the first read and reused
		/// afterwards.
		/// </summary>
		static IntPtr id_getProductData;
		/// <summary>
		/// Returns the builder's product map keyed by string, wrapped as a JavaDictionary;
		/// TransferLocalRef hands the local reference from the call to the wrapper, so nothing
		/// needs deleting here.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Android.Amazon.InAppBilling.Model.Product> ProductData {
			[Register ("getProductData", "()Ljava/util/Map;", "GetGetProductDataHandler")]
			get {
				if (id_getProductData == IntPtr.Zero)
					id_getProductData = JNIEnv.GetMethodID (class_ref, "getProductData", "()Ljava/util/Map;");
				// The exact type uses the cached ID with a virtual call; a subclass looks the ID
				// up on ThresholdClass on each call and calls nonvirtually, because a virtual call
				// would reach the subclass's registered n_ callback and a managed override calling
				// the base getter would recurse without end.
				if (GetType () == ThresholdType)
					return JavaDictionary<string, global::Android.Amazon.InAppBilling.Model.Product>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProductData), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, global::Android.Amazon.InAppBilling.Model.Product>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductData", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as ProductData: a lazily built delegate that routes Java's getRequestId to
		/// n_GetRequestId.
		/// </summary>
		static Delegate cb_getRequestId;
		#pragma warning disable 0169
		static Delegate GetGetRequestIdHandler ()
		{
			if (cb_getRequestId == null)
				cb_getRequestId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestId);
			return cb_getRequestId;
		}

		static IntPtr n_GetRequestId (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this-reference is borrowed, not owned, so the managed peer is fetched with
			// DoNotTransfer.
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed RequestId result is turned back into a local JNI reference for the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.RequestId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getRequestId, cached after the first lookup on class_ref.
		/// </summary>
		static IntPtr id_getRequestId;
		/// <summary>
		/// Returns the Java RequestId object as its managed wrapper; GetObject takes over the local
		/// reference returned by the call, with the same virtual or nonvirtual choice as
		/// ProductData.
		/// </summary>
		public virtual unsafe global::Android.Amazon.InAppBilling.Model.RequestId RequestId {
			[Register ("getRequestId", "()Lcom/amazon/device/iap/model/RequestId;", "GetGetRequestIdHandler")]
			get {
				if (id_getRequestId == IntPtr.Zero)
					id_getRequestId = JNIEnv.GetMethodID (class_ref, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallObjectMethod  (Handle, id_getRequestId), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate routing Java's getRequestStatus to n_GetRequestStatus, built on first request.
		/// </summary>
		static Delegate cb_getRequestStatus;
		#pragma warning disable 0169
		static Delegate GetGetRequestStatusHandler ()
		{
			if (cb_getRequestStatus == null)
				cb_getRequestStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestStatus);
			return cb_getRequestStatus;
		}

		static IntPtr n_GetRequestStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed RequestStatus back to a local Java reference for the caller.
			return JNIEnv.ToLocalJniHandle (__this.RequestStatus);
		}
#pragma warning restore 0169

		static IntPtr id_getRequestStatus;
		/// <summary>
		/// RequestStatus is a type nested in the Java ProductDataResponse class, hence the $ in the
		/// JNI signature; the result is wrapped with GetObject in the same way as RequestId.
		/// </summary>
		public virtual unsafe global::Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus RequestStatus {
			[Register ("getRequestStatus", "()Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;", "GetGetRequestStatusHandler")]
			get {
				if (id_getRequestStatus == IntPtr.Zero)
					id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (JNIEnv.CallObjectMethod  (Handle, id_getRequestStatus), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestStatus", "()Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate routing Java's getUnavailableSkus to n_GetUnavailableSkus, built once.
		/// </summary>
		static Delegate cb_getUnavailableSkus;
		#pragma warning disable 0169
		static Delegate GetGetUnavailableSkusHandler ()
		{
			if (cb_getUnavailableSkus == null)
				cb_getUnavailableSkus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnavailableSkus);
			return cb_getUnavailableSkus;
		}

		static IntPtr n_GetUnavailableSkus (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaSet converts the collection returned by the managed getter into a Java Set
			// reference for the caller.
			return JavaSet<string>.ToLocalJniHandle (__this.UnavailableSkus);
		}
#pragma warning restore 0169

		static IntPtr id_getUnavailableSkus;
		/// <summary>
		/// Exposes the Java Set of SKU strings as an ICollection&lt;string&gt; backed by JavaSet,
		/// again taking over the local reference the call returns.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> UnavailableSkus {
			[Register ("getUnavailableSkus", "()Ljava/util/Set;", "GetGetUnavailableSkusHandler")]
			get {
				if (id_getUnavailableSkus == IntPtr.Zero)
					id_getUnavailableSkus = JNIEnv.GetMethodID (class_ref, "getUnavailableSkus", "()Ljava/util/Set;");
				if (GetType () == ThresholdType)
					return JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getUnavailableSkus), JniHandleOwnership.TransferLocalRef);
				else
					return JavaSet<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnavailableSkus", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate routing Java's build to n_Build for subclasses, created on first use.
		/// </summary>
		static Delegate cb_build;
		#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls Build virtually so a managed override produces the response, then hands it
			// back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of build, cached on the first call; Build asks the Java builder for a
		/// ProductDataResponse made from whatever the setters stored, and does no checking of those
		/// values on this side.
		/// </summary>
		static IntPtr id_build;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ProductDataResponseBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/amazon/device/iap/model/ProductDataResponse;", "GetBuildHandler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Model.ProductDataResponse Build ()
		{
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/amazon/device/iap/model/ProductDataResponse;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductDataResponse> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductDataResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/amazon/device/iap/model/ProductDataResponse;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the setProductData callback, whose signature has one extra IntPtr for the
		/// map argument.
		/// </summary>
		static Delegate cb_setProductData_Ljava_util_Map_;
		#pragma warning disable 0169
		static Delegate GetSetProductData_Ljava_util_Map_Handler ()
		{
			if (cb_setProductData_Ljava_util_Map_ == null)
				cb_setProductData_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProductData_Ljava_util_Map_);
			return cb_setProductData_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-.NET path for setProductData: the incoming map is wrapped without taking
		/// ownership, passed to the managed SetProductData, and the builder it returns goes back as
		/// a new local reference.
		/// </summary>
		static IntPtr n_SetProductData_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Android.Amazon.InAppBilling.Model.Product> p0 = JavaDictionary<string, global::Android.Amazon.InAppBilling.Model.Product>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProductData (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setProductData, cached on first use; its JNI signature takes a Map and
		/// returns the builder type.
		/// </summary>
		static IntPtr id_setProductData_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ProductDataResponseBuilder']/method[@name='setProductData' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("setProductData", "(Ljava/util/Map;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;", "GetSetProductData_Ljava_util_Map_Handler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder SetProductData (global::System.Collections.Generic.IDictionary<string, global::Android.Amazon.InAppBilling.Model.Product> p0)
		{
			if (id_setProductData_Ljava_util_Map_ == IntPtr.Zero)
				id_setProductData_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setProductData", "(Ljava/util/Map;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;");
			// The dictionary becomes a local Java Map reference that this method owns, so it must
			// be released once the call is done.
			IntPtr native_p0 = JavaDictionary<string, global::Android.Amazon.InAppBilling.Model.Product>.ToLocalJniHandle (p0);
			try {

				// Returns the builder the Java setter gives back, wrapped by GetObject, which
				// allows chained calls such as
				// SetProductData(map).SetRequestStatus(status).Build().
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (JNIEnv.CallObjectMethod (Handle, id_setProductData_Ljava_util_Map_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProductData", "(Ljava/util/Map;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument's local reference on every exit, including when the Java call
				// throws, since local references in a JNI frame are limited.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the setRequestId callback, built once and reused.
		/// </summary>
		static Delegate cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
		#pragma warning disable 0169
		static Delegate GetSetRequestId_Lcom_amazon_device_iap_model_RequestId_Handler ()
		{
			if (cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_ == null)
				cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_);
			return cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
		}

		static IntPtr n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The RequestId argument arrives as a reference owned by the Java caller, so it is
			// wrapped with DoNotTransfer.
			global::Android.Amazon.InAppBilling.Model.RequestId p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetRequestId (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setRequestId, cached after the first lookup on class_ref.
		/// </summary>
		static IntPtr id_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ProductDataResponseBuilder']/method[@name='setRequestId' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.RequestId']]"
		[Register ("setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;", "GetSetRequestId_Lcom_amazon_device_iap_model_RequestId_Handler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder SetRequestId (global::Android.Amazon.InAppBilling.Model.RequestId p0)
		{
			if (id_setRequestId_Lcom_amazon_device_iap_model_RequestId_ == IntPtr.Zero)
				id_setRequestId_Lcom_amazon_device_iap_model_RequestId_ = JNIEnv.GetMethodID (class_ref, "setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;");

			// No local reference is created here: JValue takes the handle of the RequestId wrapper
			// itself, so unlike SetProductData there is nothing to delete afterwards.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (JNIEnv.CallObjectMethod (Handle, id_setRequestId_Lcom_amazon_device_iap_model_RequestId_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the setRequestStatus callback, built on first request.
		/// </summary>
		static Delegate cb_setRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_;
		#pragma warning disable 0169
		static Delegate GetSetRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_Handler ()
		{
			if (cb_setRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_ == null)
				cb_setRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_);
			return cb_setRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_;
		}

		static IntPtr n_SetRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The status argument is borrowed from the Java caller and wrapped with DoNotTransfer
			// before the managed setter runs.
			global::Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetRequestStatus (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setRequestStatus, whose parameter is the nested
		/// ProductDataResponse$RequestStatus type.
		/// </summary>
		static IntPtr id_setRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ProductDataResponseBuilder']/method[@name='setRequestStatus' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.ProductDataResponse.RequestStatus']]"
		[Register ("setRequestStatus", "(Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;", "GetSetRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_Handler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder SetRequestStatus (global::Android.Amazon.InAppBilling.Model.ProductDataResponse.RequestStatus p0)
		{
			if (id_setRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_ == IntPtr.Zero)
				id_setRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_ = JNIEnv.GetMethodID (class_ref, "setRequestStatus", "(Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;");

			// The status wrapper is passed straight through as a JValue, like SetRequestId, and
			// the returned builder is wrapped for chaining.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (JNIEnv.CallObjectMethod (Handle, id_setRequestStatus_Lcom_amazon_device_iap_model_ProductDataResponse_RequestStatus_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestStatus", "(Lcom/amazon/device/iap/model/ProductDataResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the setUnavailableSkus callback, built once and reused.
		/// </summary>
		static Delegate cb_setUnavailableSkus_Ljava_util_Set_;
		#pragma warning disable 0169
		static Delegate GetSetUnavailableSkus_Ljava_util_Set_Handler ()
		{
			if (cb_setUnavailableSkus_Ljava_util_Set_ == null)
				cb_setUnavailableSkus_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUnavailableSkus_Ljava_util_Set_);
			return cb_setUnavailableSkus_Ljava_util_Set_;
		}

		static IntPtr n_SetUnavailableSkus_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java Set is wrapped as JavaSet<string> without taking over its
			// reference.
			global::System.Collections.Generic.ICollection<string> p0 = JavaSet<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetUnavailableSkus (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setUnavailableSkus, cached on first use; the Java method takes a Set and
		/// returns the builder.
		/// </summary>
		static IntPtr id_setUnavailableSkus_Ljava_util_Set_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ProductDataResponseBuilder']/method[@name='setUnavailableSkus' and count(parameter)=1 and parameter[1][@type='java.util.Set']]"
		[Register ("setUnavailableSkus", "(Ljava/util/Set;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;", "GetSetUnavailableSkus_Ljava_util_Set_Handler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder SetUnavailableSkus (global::System.Collections.Generic.ICollection<string> p0)
		{
			if (id_setUnavailableSkus_Ljava_util_Set_ == IntPtr.Zero)
				id_setUnavailableSkus_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "setUnavailableSkus", "(Ljava/util/Set;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;");
			// Builds a local Java Set reference from the collection; this method owns it until the
			// finally block deletes it.
			IntPtr native_p0 = JavaSet<string>.ToLocalJniHandle (p0);
			try {

				// Same dispatch rule as the other members: virtual call for the exact type,
				// nonvirtual call on ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (JNIEnv.CallObjectMethod (Handle, id_setUnavailableSkus_Ljava_util_Set_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnavailableSkus", "(Ljava/util/Set;)Lcom/amazon/device/iap/internal/model/ProductDataResponseBuilder;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Set reference on every exit path, matching the cleanup in
				// SetProductData.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
