/*
 * Wraps a Java builder object so managed code can assemble a purchase response through JNI. The
 * constructor creates the Java instance. The four setters pass receipt, request id, request status
 * and user data to it, and the four getters read them back. Build asks Java for the finished
 * response. No values are kept in managed fields, so every read sees what the Java object holds.
 * Method IDs are looked up on first use and cached in static fields shared by all instances. The
 * n_ methods carry calls the other way: when a managed subclass overrides a member, the runtime
 * binds the Java method to the handler named in that member's Register attribute, so Java calls
 * reach the override.
 */
using System;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Internal.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/internal/model/PurchaseResponseBuilder", DoNotGenerateAcw=true)]
	public class PurchaseResponseBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Cached class reference. FindClass fills it on the first read of class_ref and hands it
		/// back on later reads, which is why it is passed by ref. The new modifier hides the
		/// inherited member of the same name so this type keeps its own class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// The Java class used for every method ID lookup in this type; the lookup by name happens
		/// only while java_class_handle is still empty.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/internal/model/PurchaseResponseBuilder", ref java_class_handle);
			}
		}
	
		/// <summary>
		/// Class named in the nonvirtual calls below, so that a managed subclass still reaches this
		/// Java class's own implementation instead of its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		/// <summary>
		/// Each member compares this with GetType() to tell an exact instance apart from a managed
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PurchaseResponseBuilder); }
		}
	
		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java call, and
		/// creates no new Java object. transfer says whether the wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected PurchaseResponseBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Constructor method ID, looked up the first time an exact PurchaseResponseBuilder is
		/// created and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/constructor[@name='PurchaseResponseBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PurchaseResponseBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance; creating
			// another would leave two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;
	
			// For a managed subclass, the Java object must be of the subclass's own Java peer
			// class, taken from GetType(), so that Java calls to overridden members come back into
			// managed code. The cached id_ctor belongs to the base class and is not used on this
			// path.
			if (GetType () != typeof (PurchaseResponseBuilder)) {
				// Creation is split in two steps: the handle is stored before FinishCreateInstance
				// runs the Java constructor, so this wrapper is already bound while that
				// constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				// Returning here skips the base-class path below, which would otherwise create a
				// second Java object.
				return;
			}
	
			// Exact type: the base Java class is instantiated directly through its no-argument
			// constructor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef makes the wrapper take ownership of the local reference that
			// StartCreateInstance returns.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
	
		/// <summary>
		/// Delegate for Java-to-managed calls of getReceipt. It is created once, and the static
		/// field keeps it reachable for as long as native code may call it.
		/// </summary>
		static Delegate cb_getReceipt;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name in the Register attribute on Receipt. It calls
		/// the method when binding a managed subclass that overrides the property.
		/// </summary>
		static Delegate GetGetReceiptHandler ()
		{
			if (cb_getReceipt == null)
				cb_getReceipt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReceipt);
			return cb_getReceipt;
		}
	
		/// <summary>
		/// Entry point when Java calls getReceipt on an object whose managed peer overrides
		/// Receipt. It finds the peer for native__this and reads the property through normal
		/// virtual dispatch.
		/// </summary>
		static IntPtr n_GetReceipt (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference to this belongs to the Java caller and must
			// stay valid after the call returns.
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local JNI reference, which Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.Receipt);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of getReceipt, cached after first use and shared by every instance.
		/// </summary>
		static IntPtr id_getReceipt;
		/// <summary>
		/// Reads the receipt held by the Java object. The value reflects the latest setReceipt,
		/// whether it was made from managed code or from Java.
		/// </summary>
		public virtual unsafe global::Android.Amazon.InAppBilling.Model.Receipt Receipt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='getReceipt' and count(parameter)=0]"
			[Register ("getReceipt", "()Lcom/amazon/device/iap/model/Receipt;", "GetGetReceiptHandler")]
			get {
				if (id_getReceipt == IntPtr.Zero)
					id_getReceipt = JNIEnv.GetMethodID (class_ref, "getReceipt", "()Lcom/amazon/device/iap/model/Receipt;");
				// An exact instance uses an ordinary virtual call. A managed subclass uses a
				// nonvirtual call pinned to ThresholdClass instead: a virtual call would dispatch
				// to the subclass's Java peer and route back into the managed override, so an
				// override calling base.Receipt would never reach Java. On that branch the method
				// ID is looked up again on each call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.Receipt> (JNIEnv.CallObjectMethod  (Handle, id_getReceipt), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.Receipt> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReceipt", "()Lcom/amazon/device/iap/model/Receipt;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Cached delegate that lets Java reach a managed override of RequestId.
		/// </summary>
		static Delegate cb_getRequestId;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on RequestId and used only when a subclass overrides
		/// that property.
		/// </summary>
		static Delegate GetGetRequestIdHandler ()
		{
			if (cb_getRequestId == null)
				cb_getRequestId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestId);
			return cb_getRequestId;
		}
	
		/// <summary>
		/// Forwards a Java call of getRequestId to the managed RequestId property, which may be a
		/// subclass override, and returns the result as a local reference.
		/// </summary>
		static IntPtr n_GetRequestId (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestId);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of getRequestId, cached after the first lookup.
		/// </summary>
		static IntPtr id_getRequestId;
		/// <summary>
		/// Returns the request id stored in the Java builder, wrapped as a managed RequestId.
		/// </summary>
		public virtual unsafe global::Android.Amazon.InAppBilling.Model.RequestId RequestId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='getRequestId' and count(parameter)=0]"
			[Register ("getRequestId", "()Lcom/amazon/device/iap/model/RequestId;", "GetGetRequestIdHandler")]
			get {
				if (id_getRequestId == IntPtr.Zero)
					id_getRequestId = JNIEnv.GetMethodID (class_ref, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;");
				// With TransferLocalRef the returned wrapper owns the local reference produced by
				// the call, so it is not released here.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallObjectMethod  (Handle, id_getRequestId), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Cached delegate for Java calls of getRequestStatus on managed subclasses.
		/// </summary>
		static Delegate cb_getRequestStatus;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on RequestStatus; it builds the delegate once and then
		/// returns the same one.
		/// </summary>
		static Delegate GetGetRequestStatusHandler ()
		{
			if (cb_getRequestStatus == null)
				cb_getRequestStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestStatus);
			return cb_getRequestStatus;
		}
	
		/// <summary>
		/// Runs the managed RequestStatus getter for a Java caller and hands back its value as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetRequestStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestStatus);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of getRequestStatus, filled on first use.
		/// </summary>
		static IntPtr id_getRequestStatus;
		/// <summary>
		/// The status type is nested in PurchaseResponse, which is why its JNI signature puts a
		/// dollar sign between the outer and inner class names.
		/// </summary>
		public virtual unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus RequestStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='getRequestStatus' and count(parameter)=0]"
			[Register ("getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;", "GetGetRequestStatusHandler")]
			get {
				if (id_getRequestStatus == IntPtr.Zero)
					id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;");
				// The same split applies as for Receipt: a virtual call for an exact instance, and
				// a nonvirtual call on ThresholdClass for a subclass, so that base calls do not
				// loop back into the override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (JNIEnv.CallObjectMethod  (Handle, id_getRequestStatus), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Cached delegate for Java calls of getUserData on managed subclasses.
		/// </summary>
		static Delegate cb_getUserData;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on UserData.
		/// </summary>
		static Delegate GetGetUserDataHandler ()
		{
			if (cb_getUserData == null)
				cb_getUserData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserData);
			return cb_getUserData;
		}
	
		/// <summary>
		/// Bridges a Java getUserData call to the managed UserData getter on the peer of
		/// native__this.
		/// </summary>
		static IntPtr n_GetUserData (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UserData);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of getUserData, cached after first use.
		/// </summary>
		static IntPtr id_getUserData;
		/// <summary>
		/// Reads the user data currently held in the Java builder.
		/// </summary>
		public virtual unsafe global::Android.Amazon.InAppBilling.Model.UserData UserData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='getUserData' and count(parameter)=0]"
			[Register ("getUserData", "()Lcom/amazon/device/iap/model/UserData;", "GetGetUserDataHandler")]
			get {
				if (id_getUserData == IntPtr.Zero)
					id_getUserData = JNIEnv.GetMethodID (class_ref, "getUserData", "()Lcom/amazon/device/iap/model/UserData;");
				// The wrapper returned from either branch owns the local reference from the call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserData> (JNIEnv.CallObjectMethod  (Handle, id_getUserData), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUserData", "()Lcom/amazon/device/iap/model/UserData;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Cached delegate for Java calls of build on managed subclasses.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Build; the runtime uses it to route Java's build to
		/// an override.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}
	
		/// <summary>
		/// Runs the managed Build, which may be overridden, for a Java caller and returns the
		/// response it produces as a local reference.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of build, looked up once.
		/// </summary>
		static IntPtr id_build;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/amazon/device/iap/model/PurchaseResponse;", "GetBuildHandler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Model.PurchaseResponse Build ()
		{
			// The finished response comes from the Java builder. Since the setter values live only
			// on the Java side, the result depends on Java state at the moment of the call.
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/amazon/device/iap/model/PurchaseResponse;");
			// The exact type calls build virtually; a subclass calls the base Java build
			// nonvirtually, so base.Build() from an override reaches Java.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/amazon/device/iap/model/PurchaseResponse;")), JniHandleOwnership.TransferLocalRef);
		}
	
		/// <summary>
		/// Cached delegate for Java calls of setReceipt. Its Func takes the JNI environment, this
		/// and the argument, and returns the builder reference.
		/// </summary>
		static Delegate cb_setReceipt_Lcom_amazon_device_iap_model_Receipt_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on SetReceipt.
		/// </summary>
		static Delegate GetSetReceipt_Lcom_amazon_device_iap_model_Receipt_Handler ()
		{
			if (cb_setReceipt_Lcom_amazon_device_iap_model_Receipt_ == null)
				cb_setReceipt_Lcom_amazon_device_iap_model_Receipt_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetReceipt_Lcom_amazon_device_iap_model_Receipt_);
			return cb_setReceipt_Lcom_amazon_device_iap_model_Receipt_;
		}
	
		/// <summary>
		/// Entry point for a Java setReceipt call on a managed subclass. The argument is wrapped,
		/// the managed SetReceipt runs, and the builder it returns goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_SetReceipt_Lcom_amazon_device_iap_model_Receipt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the argument reference belongs to the Java caller.
			global::Android.Amazon.InAppBilling.Model.Receipt p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.Receipt> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __ret = __this.SetReceipt (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of setReceipt, cached after first use.
		/// </summary>
		static IntPtr id_setReceipt_Lcom_amazon_device_iap_model_Receipt_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='setReceipt' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.Receipt']]"
		[Register ("setReceipt", "(Lcom/amazon/device/iap/model/Receipt;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;", "GetSetReceipt_Lcom_amazon_device_iap_model_Receipt_Handler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder SetReceipt (global::Android.Amazon.InAppBilling.Model.Receipt p0)
		{
			// Stores the receipt in the Java builder and returns the builder that Java hands back,
			// so calls can chain, as in SetRequestId(id).SetReceipt(r).Build().
			if (id_setReceipt_Lcom_amazon_device_iap_model_Receipt_ == IntPtr.Zero)
				id_setReceipt_Lcom_amazon_device_iap_model_Receipt_ = JNIEnv.GetMethodID (class_ref, "setReceipt", "(Lcom/amazon/device/iap/model/Receipt;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;");
			// Both branches assign __ret before it is returned.
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __ret;
			// new JValue(p0) passes the receipt's Java reference as the single JNI argument.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setReceipt_Lcom_amazon_device_iap_model_Receipt_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReceipt", "(Lcom/amazon/device/iap/model/Receipt;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	
		/// <summary>
		/// Cached delegate for Java calls of setRequestId.
		/// </summary>
		static Delegate cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on SetRequestId.
		/// </summary>
		static Delegate GetSetRequestId_Lcom_amazon_device_iap_model_RequestId_Handler ()
		{
			if (cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_ == null)
				cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_);
			return cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
		}
	
		/// <summary>
		/// Wraps both the Java this and the request id argument without taking ownership, runs the
		/// managed setter, and returns its builder as a local reference.
		/// </summary>
		static IntPtr n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Model.RequestId p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __ret = __this.SetRequestId (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of setRequestId, cached after the first lookup.
		/// </summary>
		static IntPtr id_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='setRequestId' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.RequestId']]"
		[Register ("setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;", "GetSetRequestId_Lcom_amazon_device_iap_model_RequestId_Handler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder SetRequestId (global::Android.Amazon.InAppBilling.Model.RequestId p0)
		{
			// Passes the request id to the Java builder. The returned builder, wrapped from the
			// call's result, allows chaining.
			if (id_setRequestId_Lcom_amazon_device_iap_model_RequestId_ == IntPtr.Zero)
				id_setRequestId_Lcom_amazon_device_iap_model_RequestId_ = JNIEnv.GetMethodID (class_ref, "setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;");
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __ret;
			// Exact type: virtual call. Subclass: nonvirtual call on ThresholdClass with a fresh
			// method ID lookup, so an override calling the base does not recurse.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setRequestId_Lcom_amazon_device_iap_model_RequestId_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	
		/// <summary>
		/// Cached delegate for Java calls of setRequestStatus.
		/// </summary>
		static Delegate cb_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on SetRequestStatus.
		/// </summary>
		static Delegate GetSetRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_Handler ()
		{
			if (cb_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_ == null)
				cb_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_);
			return cb_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_;
		}
	
		/// <summary>
		/// Hands a Java setRequestStatus call to the managed setter and returns the builder it
		/// gives back.
		/// </summary>
		static IntPtr n_SetRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __ret = __this.SetRequestStatus (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of setRequestStatus; the signature names the nested status class with a dollar
		/// sign.
		/// </summary>
		static IntPtr id_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='setRequestStatus' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.PurchaseResponse.RequestStatus']]"
		[Register ("setRequestStatus", "(Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;", "GetSetRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_Handler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder SetRequestStatus (global::Android.Amazon.InAppBilling.Model.PurchaseResponse.RequestStatus p0)
		{
			// Sends the status to the Java builder and returns the builder from the call, ready
			// for the next setter or Build.
			if (id_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_ == IntPtr.Zero)
				id_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_ = JNIEnv.GetMethodID (class_ref, "setRequestStatus", "(Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;");
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __ret;
			// The status argument is passed by its Java reference through JValue.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseResponse_RequestStatus_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestStatus", "(Lcom/amazon/device/iap/model/PurchaseResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	
		/// <summary>
		/// Cached delegate for Java calls of setUserData.
		/// </summary>
		static Delegate cb_setUserData_Lcom_amazon_device_iap_model_UserData_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on SetUserData.
		/// </summary>
		static Delegate GetSetUserData_Lcom_amazon_device_iap_model_UserData_Handler ()
		{
			if (cb_setUserData_Lcom_amazon_device_iap_model_UserData_ == null)
				cb_setUserData_Lcom_amazon_device_iap_model_UserData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUserData_Lcom_amazon_device_iap_model_UserData_);
			return cb_setUserData_Lcom_amazon_device_iap_model_UserData_;
		}
	
		/// <summary>
		/// Bridges a Java setUserData call to the managed setter, wrapping the argument without
		/// owning it.
		/// </summary>
		static IntPtr n_SetUserData_Lcom_amazon_device_iap_model_UserData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Model.UserData p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.UserData> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __ret = __this.SetUserData (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Method ID of setUserData, cached after first use.
		/// </summary>
		static IntPtr id_setUserData_Lcom_amazon_device_iap_model_UserData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseResponseBuilder']/method[@name='setUserData' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.UserData']]"
		[Register ("setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;", "GetSetUserData_Lcom_amazon_device_iap_model_UserData_Handler")]
		public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder SetUserData (global::Android.Amazon.InAppBilling.Model.UserData p0)
		{
			// Stores the user data in the Java builder. As with the other setters, nothing is kept
			// in managed fields.
			if (id_setUserData_Lcom_amazon_device_iap_model_UserData_ == IntPtr.Zero)
				id_setUserData_Lcom_amazon_device_iap_model_UserData_ = JNIEnv.GetMethodID (class_ref, "setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;");
			global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder __ret;
			// Exact instances call virtually; subclasses call the base Java method nonvirtually on
			// ThresholdClass.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setUserData_Lcom_amazon_device_iap_model_UserData_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/PurchaseResponseBuilder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			// The builder returned here wraps whatever reference Java's setUserData returned.
			return __ret;
		}
	
	}
}
