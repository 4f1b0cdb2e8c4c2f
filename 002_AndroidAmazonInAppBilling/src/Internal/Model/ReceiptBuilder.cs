/*
 * Exposes the Java ReceiptBuilder class to .NET through JNI, so managed code can create a builder,
 * set its cancel date, product type, purchase date, receipt id and SKU, read them back, and call
 * Build to get a Receipt. Every managed member resolves a Java method ID once into a static field,
 * calls it on the Java object behind Handle, and wraps any returned reference as a managed peer.
 * Each member also has a static handler pair, a cached delegate and an n_ method, which the
 * runtime reaches by the name given in the Register attribute to route Java calls into overrides
 * in managed subclasses. Calls made on a subclass instance use nonvirtual dispatch on the Java
 * class, so they reach the Java implementation instead of looping back through the managed
 * override.
 */
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Internal.Model
{
    /// <summary>
    /// The Register attribute ties this managed type to the Java class name so the runtime can map
    /// instances both ways; DoNotGenerateAcw=true keeps a separate Java wrapper from being emitted
    /// for this type, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/amazon/device/iap/internal/model/ReceiptBuilder", DoNotGenerateAcw=true)]
    public class ReceiptBuilder : global::Java.Lang.Object {
        /// <summary>
        /// Cached JNI class reference, IntPtr.Zero until class_ref is first read.
        /// </summary>
        internal static  IntPtr java_class_handle;
        internal static  IntPtr class_ref {
            get {
                // FindClass does the lookup only while java_class_handle is still zero and stores
                // the result through the ref argument, so later reads return the cached reference
                // without another JNI lookup.
                return JNIEnv.FindClass ("com/amazon/device/iap/internal/model/ReceiptBuilder", ref java_class_handle);
            }
        }

        /// <summary>
        /// Java class used as the target of nonvirtual calls when the runtime type is a managed
        /// subclass; the dispatch checks in the members below choose between the two paths.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Each member compares this against GetType(): equal means a plain ReceiptBuilder and a
        /// normal virtual JNI call, unequal means a managed subclass and a nonvirtual call.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (ReceiptBuilder); }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the incoming reference or leaves it with the caller. GetObject relies on this path when
        /// it builds peers for Java builders, such as those the setters return.
        /// </summary>
        protected ReceiptBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID of the no-argument Java constructor, resolved on the first construction of a
        /// plain ReceiptBuilder and reused afterwards.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/constructor[@name='ReceiptBuilder' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public ReceiptBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this wrapper, and creating
            // another here would leave two Java objects behind one managed peer.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass needs an instance of the Java class registered for that subclass
            // rather than the base Java class, so that Java calls to its overridden methods come
            // back into managed code.
            if (((object) this).GetType () != typeof (ReceiptBuilder)) {
                // StartCreateInstance allocates the Java object for the managed type with the
                // "()V" signature; SetHandle with TransferLocalRef makes this wrapper own the
                // returned local reference.
                SetHandle (
                    JNIEnv.StartCreateInstance (GetType (), "()V"),
                    JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance runs the no-argument constructor on the allocated object;
                // it has to follow SetHandle because it reads Handle.
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
                    "()V");
                return;
            }

            // Plain ReceiptBuilder path: the constructor ID is resolved and cached once, then the
            // Java ReceiptBuilder itself is allocated and constructed.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                JNIEnv.StartCreateInstance (class_ref, id_ctor),
                JniHandleOwnership.TransferLocalRef);
            // Same two-step order as the subclass path: the handle is set first, then the
            // constructor runs on it.
            JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
                class_ref, id_ctor);
        }

        /// <summary>
        /// Delegate for getCancelDate callbacks, created on the first request and then reused.
        /// </summary>
        static Delegate cb_getCancelDate;
#pragma warning disable 0169
        /// <summary>
        /// Called by the name given in the Register attribute on CancelDate when a subclass
        /// overriding it is bound to Java; CreateDelegate wraps n_GetCancelDate into a delegate
        /// that can serve as the native method.
        /// </summary>
        static Delegate GetGetCancelDateHandler ()
        {
            if (cb_getCancelDate == null)
                cb_getCancelDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCancelDate);
            return cb_getCancelDate;
        }

        /// <summary>
        /// Entry point when Java calls getCancelDate on an object whose peer is a managed subclass:
        /// it finds the managed peer for native__this and reads its CancelDate, which may be
        /// overridden.
        /// </summary>
        static IntPtr n_GetCancelDate (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference to this belongs to the JNI call frame, not to
            // the wrapper being looked up.
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle hands back a new local reference for the Date so that Java receives
            // a reference it owns.
            return JNIEnv.ToLocalJniHandle (__this.CancelDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getCancelDate, cached on the first read of CancelDate.
        /// </summary>
        static IntPtr id_getCancelDate;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='getCancelDate' and count(parameter)=0]"
        public virtual global::Java.Util.Date CancelDate {
            // The third argument names the handler method above, which connects Java's
            // getCancelDate back to this property for subclasses.
            [global::Android.Runtime.Register ("getCancelDate", "()Ljava/util/Date;", "GetGetCancelDateHandler")]
            get {
                // One-time lookup against class_ref; the cached ID then serves every plain
                // ReceiptBuilder instance.
                if (id_getCancelDate == IntPtr.Zero)
                    id_getCancelDate = JNIEnv.GetMethodID (class_ref, "getCancelDate", "()Ljava/util/Date;");
                // The finally block is empty because this call creates no argument references that
                // would need releasing.
                try {

                    // Example: in a managed class derived from ReceiptBuilder, an override of
                    // CancelDate that calls base.CancelDate would, with a virtual call, reach the
                    // Java override, which calls n_GetCancelDate, which runs the override again,
                    // without end. The nonvirtual call on ThresholdClass runs the Java
                    // ReceiptBuilder's own getCancelDate instead. TransferLocalRef lets GetObject
                    // take over and release the returned local reference.
                    if (((object) this).GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCancelDate), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCancelDate", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for getProductType callbacks, built on the first call to
        /// GetGetProductTypeHandler.
        /// </summary>
        static Delegate cb_getProductType;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy creation as the cancel-date handler, here wrapping n_GetProductType.
        /// </summary>
        static Delegate GetGetProductTypeHandler ()
        {
            if (cb_getProductType == null)
                cb_getProductType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductType);
            return cb_getProductType;
        }

        /// <summary>
        /// Java-to-managed entry for getProductType on subclass peers; the managed ProductType
        /// result is turned back into a local Java reference.
        /// </summary>
        static IntPtr n_GetProductType (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ProductType);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getProductType, cached after the first read of ProductType.
        /// </summary>
        static IntPtr id_getProductType;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='getProductType' and count(parameter)=0]"
        public virtual global::Android.Amazon.InAppBilling.Model.ProductType ProductType {
            // Connects Java's getProductType to this getter through GetGetProductTypeHandler.
            [global::Android.Runtime.Register ("getProductType", "()Lcom/amazon/device/iap/model/ProductType;", "GetGetProductTypeHandler")]
            get {
                if (id_getProductType == IntPtr.Zero)
                    id_getProductType = JNIEnv.GetMethodID (class_ref, "getProductType", "()Lcom/amazon/device/iap/model/ProductType;");
                try {

                    // Same dispatch choice as CancelDate; GetObject wraps the returned Java value
                    // as a managed ProductType.
                    if (((object) this).GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductType> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getProductType), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductType> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductType", "()Lcom/amazon/device/iap/model/ProductType;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for getPurchaseDate callbacks, created once on request.
        /// </summary>
        static Delegate cb_getPurchaseDate;
#pragma warning disable 0169
        static Delegate GetGetPurchaseDateHandler ()
        {
            if (cb_getPurchaseDate == null)
                cb_getPurchaseDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPurchaseDate);
            return cb_getPurchaseDate;
        }

        /// <summary>
        /// Reads PurchaseDate from the managed peer when Java calls getPurchaseDate on a subclass
        /// instance.
        /// </summary>
        static IntPtr n_GetPurchaseDate (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.PurchaseDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getPurchaseDate, resolved on first use.
        /// </summary>
        static IntPtr id_getPurchaseDate;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='getPurchaseDate' and count(parameter)=0]"
        public virtual global::Java.Util.Date PurchaseDate {
            [global::Android.Runtime.Register ("getPurchaseDate", "()Ljava/util/Date;", "GetGetPurchaseDateHandler")]
            get {
                if (id_getPurchaseDate == IntPtr.Zero)
                    id_getPurchaseDate = JNIEnv.GetMethodID (class_ref, "getPurchaseDate", "()Ljava/util/Date;");
                try {

                    // Virtual call for plain instances and nonvirtual call on ThresholdClass for
                    // subclasses; the wrapper takes over the returned Date reference.
                    if (((object) this).GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPurchaseDate), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPurchaseDate", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for getReceiptId callbacks, created once on request.
        /// </summary>
        static Delegate cb_getReceiptId;
#pragma warning disable 0169
        static Delegate GetGetReceiptIdHandler ()
        {
            if (cb_getReceiptId == null)
                cb_getReceiptId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReceiptId);
            return cb_getReceiptId;
        }

        /// <summary>
        /// ReceiptId is a string, so the managed result has to become a Java string instead of a
        /// peer handle.
        /// </summary>
        static IntPtr n_GetReceiptId (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a Java string local reference from the managed string to return to
            // the caller.
            return JNIEnv.NewString (__this.ReceiptId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getReceiptId, cached on first use.
        /// </summary>
        static IntPtr id_getReceiptId;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='getReceiptId' and count(parameter)=0]"
        public virtual string ReceiptId {
            [global::Android.Runtime.Register ("getReceiptId", "()Ljava/lang/String;", "GetGetReceiptIdHandler")]
            get {
                if (id_getReceiptId == IntPtr.Zero)
                    id_getReceiptId = JNIEnv.GetMethodID (class_ref, "getReceiptId", "()Ljava/lang/String;");
                try {

                    // GetString converts the returned Java string into a .NET string and, because
                    // of TransferLocalRef, releases the local reference afterwards, so no Java
                    // reference is kept.
                    if (((object) this).GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getReceiptId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReceiptId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for getSku callbacks, created once on request.
        /// </summary>
        static Delegate cb_getSku;
#pragma warning disable 0169
        static Delegate GetGetSkuHandler ()
        {
            if (cb_getSku == null)
                cb_getSku = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSku);
            return cb_getSku;
        }

        /// <summary>
        /// Same shape as n_GetReceiptId: the managed Sku string is turned into a new Java string
        /// for the caller.
        /// </summary>
        static IntPtr n_GetSku (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Sku);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getSku, resolved on first use.
        /// </summary>
        static IntPtr id_getSku;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='getSku' and count(parameter)=0]"
        public virtual string Sku {
            [global::Android.Runtime.Register ("getSku", "()Ljava/lang/String;", "GetGetSkuHandler")]
            get {
                if (id_getSku == IntPtr.Zero)
                    id_getSku = JNIEnv.GetMethodID (class_ref, "getSku", "()Ljava/lang/String;");
                try {

                    // Same string path as ReceiptId: the Java result becomes a .NET string and its
                    // local reference is released.
                    if (((object) this).GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSku), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSku", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for build callbacks, created once on request.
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
        /// Runs Build on a managed subclass peer when Java calls build, and returns the Receipt as
        /// a local reference.
        /// </summary>
        static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Build ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for build, cached on the first call.
        /// </summary>
        static IntPtr id_build;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='build' and count(parameter)=0]"
        [global::Android.Runtime.Register ("build", "()Lcom/amazon/device/iap/model/Receipt;", "GetBuildHandler")]
        public virtual global::Android.Amazon.InAppBilling.Model.Receipt Build ()
        {
            // No builder state is held in managed fields; the setters and Build all act on the
            // Java object behind Handle.
            if (id_build == IntPtr.Zero)
                id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/amazon/device/iap/model/Receipt;");
            try {

                // Example: new ReceiptBuilder().SetSku(s).Build() takes the virtual path because
                // GetType() equals ThresholdType, and the Java Receipt reference it returns is
                // then wrapped as a managed Receipt.
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.Receipt> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_build), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.Receipt> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/amazon/device/iap/model/Receipt;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for setCancelDate callbacks; its function type carries the extra argument
        /// handle.
        /// </summary>
        static Delegate cb_setCancelDate_Ljava_util_Date_;
#pragma warning disable 0169
        /// <summary>
        /// Wraps n_SetCancelDate_Ljava_util_Date_ as a three-IntPtr function that matches the
        /// one-argument Java method.
        /// </summary>
        static Delegate GetSetCancelDate_Ljava_util_Date_Handler ()
        {
            if (cb_setCancelDate_Ljava_util_Date_ == null)
                cb_setCancelDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCancelDate_Ljava_util_Date_);
            return cb_setCancelDate_Ljava_util_Date_;
        }

        /// <summary>
        /// Java-to-managed entry for setCancelDate: this and the argument are wrapped without
        /// taking ownership, SetCancelDate runs (possibly overridden), and the builder it returns
        /// goes back as a local reference.
        /// </summary>
        static IntPtr n_SetCancelDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer because the argument reference belongs to the JNI caller.
            global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __ret = __this.SetCancelDate (p0);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setCancelDate, resolved once.
        /// </summary>
        static IntPtr id_setCancelDate_Ljava_util_Date_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='setCancelDate' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
        [global::Android.Runtime.Register ("setCancelDate", "(Ljava/util/Date;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;", "GetSetCancelDate_Ljava_util_Date_Handler")]
        public virtual global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder SetCancelDate (global::Java.Util.Date p0)
        {
            if (id_setCancelDate_Ljava_util_Date_ == IntPtr.Zero)
                id_setCancelDate_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "setCancelDate", "(Ljava/util/Date;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;");
            try {
                // JNI takes arguments as a JValue array; the single slot carries the Date's own
                // handle, so no new reference is made and the finally block has nothing to free.
                JValue[] __args = new JValue [1];
                __args [0] = new JValue (p0);

                // GetObject wraps the builder that the Java method returns; whether it is the same
                // Java object as this depends on the Java side.
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setCancelDate_Ljava_util_Date_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelDate", "(Ljava/util/Date;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for setProductType callbacks, created once on request.
        /// </summary>
        static Delegate cb_setProductType_Lcom_amazon_device_iap_model_ProductType_;
#pragma warning disable 0169
        static Delegate GetSetProductType_Lcom_amazon_device_iap_model_ProductType_Handler ()
        {
            if (cb_setProductType_Lcom_amazon_device_iap_model_ProductType_ == null)
                cb_setProductType_Lcom_amazon_device_iap_model_ProductType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProductType_Lcom_amazon_device_iap_model_ProductType_);
            return cb_setProductType_Lcom_amazon_device_iap_model_ProductType_;
        }

        /// <summary>
        /// Same flow as the cancel-date handler, except that the argument is wrapped as a managed
        /// ProductType.
        /// </summary>
        static IntPtr n_SetProductType_Lcom_amazon_device_iap_model_ProductType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Amazon.InAppBilling.Model.ProductType p0 = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductType> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __ret = __this.SetProductType (p0);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setProductType, cached on first use.
        /// </summary>
        static IntPtr id_setProductType_Lcom_amazon_device_iap_model_ProductType_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='setProductType' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.ProductType']]"
        [global::Android.Runtime.Register ("setProductType", "(Lcom/amazon/device/iap/model/ProductType;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;", "GetSetProductType_Lcom_amazon_device_iap_model_ProductType_Handler")]
        public virtual global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder SetProductType (global::Android.Amazon.InAppBilling.Model.ProductType p0)
        {
            if (id_setProductType_Lcom_amazon_device_iap_model_ProductType_ == IntPtr.Zero)
                id_setProductType_Lcom_amazon_device_iap_model_ProductType_ = JNIEnv.GetMethodID (class_ref, "setProductType", "(Lcom/amazon/device/iap/model/ProductType;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;");
            try {
                // One slot holding the ProductType's handle; no local reference is created here,
                // so the finally block stays empty.
                JValue[] __args = new JValue [1];
                __args [0] = new JValue (p0);

                // Same virtual or nonvirtual choice as the other members, passing the argument
                // array.
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setProductType_Lcom_amazon_device_iap_model_ProductType_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProductType", "(Lcom/amazon/device/iap/model/ProductType;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for setPurchaseDate callbacks, created once on request.
        /// </summary>
        static Delegate cb_setPurchaseDate_Ljava_util_Date_;
#pragma warning disable 0169
        static Delegate GetSetPurchaseDate_Ljava_util_Date_Handler ()
        {
            if (cb_setPurchaseDate_Ljava_util_Date_ == null)
                cb_setPurchaseDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPurchaseDate_Ljava_util_Date_);
            return cb_setPurchaseDate_Ljava_util_Date_;
        }

        /// <summary>
        /// Java-to-managed entry for setPurchaseDate, following the same steps as the setCancelDate
        /// handler.
        /// </summary>
        static IntPtr n_SetPurchaseDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __ret = __this.SetPurchaseDate (p0);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setPurchaseDate, resolved once.
        /// </summary>
        static IntPtr id_setPurchaseDate_Ljava_util_Date_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='setPurchaseDate' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
        [global::Android.Runtime.Register ("setPurchaseDate", "(Ljava/util/Date;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;", "GetSetPurchaseDate_Ljava_util_Date_Handler")]
        public virtual global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder SetPurchaseDate (global::Java.Util.Date p0)
        {
            if (id_setPurchaseDate_Ljava_util_Date_ == IntPtr.Zero)
                id_setPurchaseDate_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "setPurchaseDate", "(Ljava/util/Date;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;");
            try {
                // One slot holding the Date's handle, with nothing to release afterwards.
                JValue[] __args = new JValue [1];
                __args [0] = new JValue (p0);

                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setPurchaseDate_Ljava_util_Date_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPurchaseDate", "(Ljava/util/Date;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for setReceiptId callbacks, created once on request.
        /// </summary>
        static Delegate cb_setReceiptId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetReceiptId_Ljava_lang_String_Handler ()
        {
            if (cb_setReceiptId_Ljava_lang_String_ == null)
                cb_setReceiptId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetReceiptId_Ljava_lang_String_);
            return cb_setReceiptId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for setReceiptId; the argument arrives as a Java string rather
        /// than a peer object.
        /// </summary>
        static IntPtr n_SetReceiptId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString with DoNotTransfer reads the Java string into .NET without releasing the
            // caller's reference.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __ret = __this.SetReceiptId (p0);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setReceiptId, cached on first use.
        /// </summary>
        static IntPtr id_setReceiptId_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='setReceiptId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("setReceiptId", "(Ljava/lang/String;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;", "GetSetReceiptId_Ljava_lang_String_Handler")]
        public virtual global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder SetReceiptId (string p0)
        {
            if (id_setReceiptId_Ljava_lang_String_ == IntPtr.Zero)
                id_setReceiptId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReceiptId", "(Ljava/lang/String;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;");
            // The managed string has to become a Java string local reference before JNI can pass
            // it; that reference belongs to this method.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue[] __args = new JValue [1];
                __args [0] = new JValue (native_p0);

                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setReceiptId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReceiptId", "(Ljava/lang/String;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deleting in finally releases the string reference whether the call returns or
                // throws; without it, each call would leave one more local reference alive until
                // the JNI frame ends.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Delegate for setSku callbacks, created once on request.
        /// </summary>
        static Delegate cb_setSku_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSku_Ljava_lang_String_Handler ()
        {
            if (cb_setSku_Ljava_lang_String_ == null)
                cb_setSku_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSku_Ljava_lang_String_);
            return cb_setSku_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for setSku, with the Java string argument read into .NET the same
        /// way as in n_SetReceiptId_Ljava_lang_String_.
        /// </summary>
        static IntPtr n_SetSku_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __this = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder __ret = __this.SetSku (p0);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setSku, resolved on first use.
        /// </summary>
        static IntPtr id_setSku_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ReceiptBuilder']/method[@name='setSku' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("setSku", "(Ljava/lang/String;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;", "GetSetSku_Ljava_lang_String_Handler")]
        public virtual global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder SetSku (string p0)
        {
            if (id_setSku_Ljava_lang_String_ == IntPtr.Zero)
                id_setSku_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSku", "(Ljava/lang/String;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;");
            // Creates the Java string argument as a local reference that this method has to free.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue[] __args = new JValue [1];
                __args [0] = new JValue (native_p0);

                // Same dispatch as the other setters; the builder that comes back is wrapped with
                // GetObject.
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSku_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSku", "(Ljava/lang/String;)Lcom/amazon/device/iap/internal/model/ReceiptBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the argument string on every exit path, as SetReceiptId does.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
    }
}
