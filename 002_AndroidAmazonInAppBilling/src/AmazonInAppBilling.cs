/*
 * Lets C# code and Java code exchange purchasing callbacks in both directions through JNI.
 * IPurchasingListenerInvoker wraps a Java object that implements the Java PurchasingListener
 * interface. Each of its four On... methods looks up the matching Java method on that object's own
 * class and calls it. Its static n_ methods take calls coming from Java and forward them to the
 * managed listener that the Java handle maps to. IPurchasingListenerImplementor works the other
 * way: it creates a Java peer whose callbacks reach C#, and it raises the matching EventHandler
 * field with the stored sender and a new event-args object that carries the response.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Android.OS;
using Org.Json;
using Java.Util;
using Android.Content;
using Java.Lang;
using Java.IO;

namespace Android.Amazon.InAppBilling
{
	[global::Android.Runtime.RegisterAttribute ("com/amazon/device/iap/PurchasingListener", DoNotGenerateAcw=true)]
	internal class IPurchasingListenerInvoker : Java.Lang.Object, Android.Amazon.InAppBilling.IPurchasingListener {

		/// <summary>
		/// Resolved once, when the type is first used. Validate tests every incoming handle against
		/// this interface class, so an object of any class that implements the interface passes.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/amazon/device/iap/PurchasingListener");
		/// <summary>
		/// Global reference to the concrete Java class of this wrapped object, kept for the
		/// object's lifetime so the per-instance method IDs can be resolved against it; Dispose
		/// releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object registered for the handle, or a wrapper for it; transfer
		/// decides whether the result takes over the JNI reference.
		/// </summary>
		public static Android.Amazon.InAppBilling.IPurchasingListener GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.IPurchasingListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle of the wrong class is rejected
		/// before any wrapper state exists. For a handle to a java.lang.String, the message names
		/// java.lang.String and the listener interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.amazon.device.iap.PurchasingListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete turns a second Dispose into a no-op for the class
		/// reference instead of deleting the same global reference twice; base disposal still runs
		/// every time.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame, so
		/// it is promoted to a global one and the local is freed at once. The On... methods resolve
		/// their IDs against this class rather than against the interface.
		/// </summary>
		public IPurchasingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPurchasingListenerInvoker); }
		}
		/// <summary>
		/// Delegate for Java-to-C# dispatch of onProductDataResponse, built on the first request
		/// and then shared by every instance.
		/// </summary>
		static Delegate cb_onProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate with JNINativeWrapper.CreateDelegate on the first call and returns
		/// the cached one on later calls.
		/// </summary>
		static Delegate GetOnProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_Handler ()
		{
			if (cb_onProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_ == null)
				cb_onProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_);
			return cb_onProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_;
		}

		/// <summary>
		/// Both the receiver and the argument arrive as raw JNI handles. They are mapped to managed
		/// objects with DoNotTransfer because the Java caller still owns those references, and the
		/// call is then forwarded to the managed listener.
		/// </summary>
		static void n_OnProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Android.Amazon.InAppBilling.IPurchasingListener __this = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.IPurchasingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Amazon.InAppBilling.Model.ProductDataResponse p0 = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.ProductDataResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProductDataResponse (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, because it is looked up on this object's own class; zero
		/// means not yet resolved.
		/// </summary>
		IntPtr id_onProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_;
		/// <summary>
		/// Calls the Java object's onProductDataResponse with p0 wrapped in a JValue. The signature
		/// string must match the Java method exactly or the GetMethodID lookup fails.
		/// </summary>
		public void OnProductDataResponse (Android.Amazon.InAppBilling.Model.ProductDataResponse p0)
		{
			if (id_onProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_ == IntPtr.Zero)
				id_onProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_ = JNIEnv.GetMethodID (class_ref, "onProductDataResponse", "(Lcom/amazon/device/iap/model/ProductDataResponse;)V");
			JNIEnv.CallVoidMethod  (Handle, id_onProductDataResponse_Lcom_amazon_device_iap_model_ProductDataResponse_, new JValue (p0));
		}

		static Delegate cb_onPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_;
#pragma warning disable 0169
		static Delegate GetOnPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_Handler ()
		{
			if (cb_onPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_ == null)
				cb_onPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_);
			return cb_onPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_;
		}

		/// <summary>
		/// Same handle mapping as the product-data entry point, ending in the managed
		/// OnPurchaseResponse.
		/// </summary>
		static void n_OnPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Android.Amazon.InAppBilling.IPurchasingListener __this = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.IPurchasingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Amazon.InAppBilling.Model.PurchaseResponse p0 = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.PurchaseResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPurchaseResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_onPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_;
		/// <summary>
		/// The ID is resolved on this instance's first call and reused on every later call.
		/// </summary>
		public void OnPurchaseResponse (Android.Amazon.InAppBilling.Model.PurchaseResponse p0)
		{
			if (id_onPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_ == IntPtr.Zero)
				id_onPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_ = JNIEnv.GetMethodID (class_ref, "onPurchaseResponse", "(Lcom/amazon/device/iap/model/PurchaseResponse;)V");
			JNIEnv.CallVoidMethod  (Handle, id_onPurchaseResponse_Lcom_amazon_device_iap_model_PurchaseResponse_, new JValue (p0));
		}

		static Delegate cb_onPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_;
#pragma warning disable 0169
		static Delegate GetOnPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_Handler ()
		{
			if (cb_onPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_ == null)
				cb_onPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_);
			return cb_onPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_;
		}

		/// <summary>
		/// Maps the raw receiver and argument handles without taking ownership, then forwards to
		/// the managed OnPurchaseUpdatesResponse.
		/// </summary>
		static void n_OnPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Android.Amazon.InAppBilling.IPurchasingListener __this = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.IPurchasingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse p0 = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPurchaseUpdatesResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_onPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_;
		public void OnPurchaseUpdatesResponse (Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse p0)
		{
			if (id_onPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_ == IntPtr.Zero)
				id_onPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_ = JNIEnv.GetMethodID (class_ref, "onPurchaseUpdatesResponse", "(Lcom/amazon/device/iap/model/PurchaseUpdatesResponse;)V");
			JNIEnv.CallVoidMethod  (Handle, id_onPurchaseUpdatesResponse_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_, new JValue (p0));
		}

		static Delegate cb_onUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_;
#pragma warning disable 0169
		static Delegate GetOnUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_Handler ()
		{
			if (cb_onUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_ == null)
				cb_onUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_);
			return cb_onUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_;
		}

		/// <summary>
		/// Forwards a Java onUserDataResponse call to the managed listener, leaving both JNI
		/// references owned by the caller.
		/// </summary>
		static void n_OnUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Android.Amazon.InAppBilling.IPurchasingListener __this = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.IPurchasingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Amazon.InAppBilling.Model.UserDataResponse p0 = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.UserDataResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUserDataResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_;
		/// <summary>
		/// Resolves onUserDataResponse lazily on this object's class, then calls it with p0.
		/// </summary>
		public void OnUserDataResponse (Android.Amazon.InAppBilling.Model.UserDataResponse p0)
		{
			if (id_onUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_ == IntPtr.Zero)
				id_onUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_ = JNIEnv.GetMethodID (class_ref, "onUserDataResponse", "(Lcom/amazon/device/iap/model/UserDataResponse;)V");
			JNIEnv.CallVoidMethod  (Handle, id_onUserDataResponse_Lcom_amazon_device_iap_model_UserDataResponse_, new JValue (p0));
		}

	}

	public partial class ProductDataResponseEventArgs : global::System.EventArgs {

		/// <summary>
		/// Carries one ProductDataResponse to handlers raised by IPurchasingListenerImplementor;
		/// the response is stored exactly as passed, with no null check.
		/// </summary>
		public ProductDataResponseEventArgs (Android.Amazon.InAppBilling.Model.ProductDataResponse p0)
		{
			this.p0 = p0;
		}

		Android.Amazon.InAppBilling.Model.ProductDataResponse p0;
		public Android.Amazon.InAppBilling.Model.ProductDataResponse P0 {
			get { return p0; }
		}
	}

	public partial class PurchaseResponseEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the PurchaseResponse given to the purchase callback for handlers to read through
		/// P0.
		/// </summary>
		public PurchaseResponseEventArgs (Android.Amazon.InAppBilling.Model.PurchaseResponse p0)
		{
			this.p0 = p0;
		}

		Android.Amazon.InAppBilling.Model.PurchaseResponse p0;
		public Android.Amazon.InAppBilling.Model.PurchaseResponse P0 {
			get { return p0; }
		}
	}

	public partial class PurchaseUpdatesResponseEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the PurchaseUpdatesResponse exactly as the callback received it.
		/// </summary>
		public PurchaseUpdatesResponseEventArgs (Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse p0)
		{
			this.p0 = p0;
		}

		Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse p0;
		public Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse P0 {
			get { return p0; }
		}
	}

	public partial class UserDataResponseEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the UserDataResponse passed to the user-data callback.
		/// </summary>
		public UserDataResponseEventArgs (Android.Amazon.InAppBilling.Model.UserDataResponse p0)
		{
			this.p0 = p0;
		}

		Android.Amazon.InAppBilling.Model.UserDataResponse p0;
		public Android.Amazon.InAppBilling.Model.UserDataResponse P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.RegisterAttribute ("mono/com/amazon/device/iap/PurchasingListenerImplementor")]
	internal sealed partial class IPurchasingListenerImplementor : Java.Lang.Object, Android.Amazon.InAppBilling.IPurchasingListener {

		/// <summary>
		/// Passed as the sender argument to every handler; set once in the constructor.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java peer with its no-argument constructor. StartCreateInstance allocates
		/// the object and hands its local reference to the base class. FinishCreateInstance then
		/// runs the constructor on that handle, which lets Java callbacks reach this managed
		/// object.
		/// </summary>
		public IPurchasingListenerImplementor (object sender)
			: base (
				JNIEnv.StartCreateInstance ("mono/com/amazon/device/iap/PurchasingListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Assigned by the owning code; while it is null, the matching Java callback is received
		/// and dropped.
		/// </summary>
		public EventHandler<Android.Amazon.InAppBilling.ProductDataResponseEventArgs> OnProductDataResponseHandler;

		public void OnProductDataResponse (Android.Amazon.InAppBilling.Model.ProductDataResponse p0)
		{
			// Copying the field to a local first means that a handler cleared on another thread
			// between the null check and the call cannot cause a null invocation.
			EventHandler<Android.Amazon.InAppBilling.ProductDataResponseEventArgs> __h = OnProductDataResponseHandler;
			if (__h != null)
				__h (sender, new Android.Amazon.InAppBilling.ProductDataResponseEventArgs (p0));
		}

		public EventHandler<Android.Amazon.InAppBilling.PurchaseResponseEventArgs> OnPurchaseResponseHandler;

		public void OnPurchaseResponse (Android.Amazon.InAppBilling.Model.PurchaseResponse p0)
		{
			// Same local-copy pattern, so the purchase handler is read only once per callback.
			EventHandler<Android.Amazon.InAppBilling.PurchaseResponseEventArgs> __h = OnPurchaseResponseHandler;
			if (__h != null)
				__h (sender, new Android.Amazon.InAppBilling.PurchaseResponseEventArgs (p0));
		}

		public EventHandler<Android.Amazon.InAppBilling.PurchaseUpdatesResponseEventArgs> OnPurchaseUpdatesResponseHandler;

		public void OnPurchaseUpdatesResponse (Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse p0)
		{
			// A new event-args object is built for each callback; nothing is reused between calls.
			EventHandler<Android.Amazon.InAppBilling.PurchaseUpdatesResponseEventArgs> __h = OnPurchaseUpdatesResponseHandler;
			if (__h != null)
				__h (sender, new Android.Amazon.InAppBilling.PurchaseUpdatesResponseEventArgs (p0));
		}

		public EventHandler<Android.Amazon.InAppBilling.UserDataResponseEventArgs> OnUserDataResponseHandler;

		public void OnUserDataResponse (Android.Amazon.InAppBilling.Model.UserDataResponse p0)
		{
			// When no user-data handler is set, the response is ignored.
			EventHandler<Android.Amazon.InAppBilling.UserDataResponseEventArgs> __h = OnUserDataResponseHandler;
			if (__h != null)
				__h (sender, new Android.Amazon.InAppBilling.UserDataResponseEventArgs (p0));
		}

		/// <summary>
		/// True only when all four handler fields are null. A value with even one handler set
		/// returns false.
		/// </summary>
		internal static bool __IsEmpty (IPurchasingListenerImplementor value)
		{
			return value.OnProductDataResponseHandler == null && value.OnPurchaseResponseHandler == null && value.OnPurchaseUpdatesResponseHandler == null && value.OnUserDataResponseHandler == null;
		}
	}
}
