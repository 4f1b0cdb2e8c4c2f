/*
 * Wraps a Java builder object so managed code can set the parts of a purchase-updates response
 * (request ID, request status, user data, receipts and a more-pages flag), read them back, and
 * build the Java response object. Each member follows one pattern. On first use it caches a JNI
 * method ID in a static field. It then calls through JNIEnv on this wrapper's Handle and wraps any
 * returned Java object as a managed peer. Each member also has a static n_ callback and a lazily
 * created delegate, named in its Register attribute, through which Java reaches an override in a
 * managed subclass. The setters return a builder, so calls can be chained before Build.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Android.Amazon.InAppBilling.Internal.Model
{
    /// <summary>
    /// Register ties this managed type to the Java class name. DoNotGenerateAcw stops a
    /// Java-callable wrapper being emitted for this exact type, because the Java class already
    /// exists. A managed subclass is what the subclass branch of the constructor and the n_
    /// callbacks are for.
    /// </summary>
    [Register("com/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder", DoNotGenerateAcw = true)]
    public class PurchaseUpdatesResponseBuilder : Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference. It starts as IntPtr.Zero, is filled by the first
        /// FindClass through class_ref, and is reused by every later access.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Looks the class up only while java_class_handle is still zero. Every cached method ID in
        /// this type is resolved against this class.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder", ref java_class_handle);
            }
        }

        /// <summary>
        /// The class that the non-virtual branches call into, so a subclass instance still reaches
        /// this Java class's own implementation of each method.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        /// <summary>
        /// Each member compares this with GetType() to choose between a virtual call and a
        /// non-virtual call on ThresholdClass.
        /// </summary>
        protected override Type ThresholdType
        {
            get
            {
                return typeof(PurchaseUpdatesResponseBuilder);
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer value says
        /// whether the wrapper takes over the JNI reference or leaves it with its current owner.
        /// </summary>
        protected PurchaseUpdatesResponseBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID of the Java no-argument constructor, resolved once and used only when the
        /// exact type is being created.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Creates a new Java builder and binds it to this wrapper. The base call passes
        /// IntPtr.Zero, so no handle exists until one of the branches below sets it.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe PurchaseUpdatesResponseBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound, for example when Java
            // created a subclass instance and the runtime is activating its managed peer. No
            // second Java object is made in that case.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the object is created from the Java class that matches the
            // subclass's managed type, so Java calls on it can reach the managed overrides.
            if (GetType() != typeof(PurchaseUpdatesResponseBuilder))
            {
                // StartCreateInstance allocates the object and FinishCreateInstance runs its
                // constructor. The handle is therefore set before the Java constructor body runs.
                // TransferLocalRef gives the wrapper ownership of the new local reference.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
            }
            else
            {
                // Exact type: the <init>()V method ID is resolved once and reused for every later
                // construction of a plain builder.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
        }

        /// <summary>
        /// Delegate that Java invokes for hasMore on a managed subclass. The static field means it
        /// is created once and stays reachable while Java may call it.
        /// </summary>
        static Delegate cb_hasMore;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the connector string in the Register attribute on HasMore, not
        /// called from code here.
        /// </summary>
        static Delegate GetHasMoreHandler()
        {
            if (cb_hasMore == null)
                cb_hasMore = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_HasMore);
            return cb_hasMore;
        }

        /// <summary>
        /// Entry point from Java into managed code. It finds the managed peer for the Java this
        /// with DoNotTransfer, because the reference belongs to the Java caller. It then reads the
        /// virtual HasMore, so a subclass override runs.
        /// </summary>
        static bool n_HasMore(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasMore;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for hasMore, resolved against class_ref on the first read and reused
        /// afterwards.
        /// </summary>
        static IntPtr id_hasMore;
        /// <summary>
        /// Reads the Java builder's more-pages flag as a managed bool.
        /// </summary>
        public virtual unsafe bool HasMore
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='hasMore' and count(parameter)=0]"
            [Register("hasMore", "()Z", "GetHasMoreHandler")]
            get
            {
                if (id_hasMore == IntPtr.Zero)
                    id_hasMore = JNIEnv.GetMethodID(class_ref, "hasMore", "()Z");
                // A plain builder makes a normal virtual call. Take a subclass that overrides
                // HasMore and calls base.HasMore: GetType() differs from ThresholdType, so the
                // non-virtual call runs this Java class's hasMore. A virtual call there would
                // reach the subclass's Java override, then n_HasMore, then the managed override
                // again, without end. The method ID in this branch is fetched from ThresholdClass
                // on each call.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_hasMore);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "hasMore", "()Z"));
            }
        }

        /// <summary>
        /// Cached delegate for getReceipts callbacks from Java, created on the first request for
        /// the handler.
        /// </summary>
        static Delegate cb_getReceipts;
#pragma warning disable 0169
        static Delegate GetGetReceiptsHandler()
        {
            if (cb_getReceipts == null)
                cb_getReceipts = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetReceipts);
            return cb_getReceipts;
        }

        /// <summary>
        /// Converts the managed list returned by the virtual Receipts property into a local JNI
        /// reference to a java.util.List, which becomes the native method's return value.
        /// </summary>
        static IntPtr n_GetReceipts(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Android.Amazon.InAppBilling.Model.Receipt>.ToLocalJniHandle(__this.Receipts);
        }
#pragma warning restore 0169

        static IntPtr id_getReceipts;
        /// <summary>
        /// Reads the receipts list from the Java builder and presents the java.util.List as a
        /// managed IList of Receipt.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<Android.Amazon.InAppBilling.Model.Receipt> Receipts
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='getReceipts' and count(parameter)=0]"
            [Register("getReceipts", "()Ljava/util/List;", "GetGetReceiptsHandler")]
            get
            {
                if (id_getReceipts == IntPtr.Zero)
                    id_getReceipts = JNIEnv.GetMethodID(class_ref, "getReceipts", "()Ljava/util/List;");
                // TransferLocalRef hands the list reference returned by getReceipts to the
                // JavaList wrapper, so the caller need not free it. The same applies in the
                // non-virtual branch.
                if (GetType() == ThresholdType)
                    return JavaList<Android.Amazon.InAppBilling.Model.Receipt>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getReceipts), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList<Android.Amazon.InAppBilling.Model.Receipt>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getReceipts", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getRequestId callbacks from Java.
        /// </summary>
        static Delegate cb_getRequestId;
#pragma warning disable 0169
        static Delegate GetGetRequestIdHandler()
        {
            if (cb_getRequestId == null)
                cb_getRequestId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetRequestId);
            return cb_getRequestId;
        }

        /// <summary>
        /// Returns a local reference to the Java object behind the RequestId that the managed
        /// property produced, for Java to receive as the call result.
        /// </summary>
        static IntPtr n_GetRequestId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.RequestId);
        }
#pragma warning restore 0169

        static IntPtr id_getRequestId;
        /// <summary>
        /// Reads the request ID from the Java builder and wraps the returned Java object as a
        /// RequestId peer.
        /// </summary>
        public virtual unsafe global::Android.Amazon.InAppBilling.Model.RequestId RequestId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='getRequestId' and count(parameter)=0]"
            [Register("getRequestId", "()Lcom/amazon/device/iap/model/RequestId;", "GetGetRequestIdHandler")]
            get
            {
                if (id_getRequestId == IntPtr.Zero)
                    id_getRequestId = JNIEnv.GetMethodID(class_ref, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;");
                // Same dispatch choice as HasMore. The Java return value is wrapped with
                // TransferLocalRef, so the wrapper owns that local reference.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.RequestId>(JNIEnv.CallObjectMethod(Handle, id_getRequestId), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.RequestId>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRequestId", "()Lcom/amazon/device/iap/model/RequestId;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getRequestStatus callbacks from Java.
        /// </summary>
        static Delegate cb_getRequestStatus;
#pragma warning disable 0169
        static Delegate GetGetRequestStatusHandler()
        {
            if (cb_getRequestStatus == null)
                cb_getRequestStatus = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetRequestStatus);
            return cb_getRequestStatus;
        }

        /// <summary>
        /// Hands Java a local reference to the status object produced by the managed RequestStatus
        /// property.
        /// </summary>
        static IntPtr n_GetRequestStatus(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.RequestStatus);
        }
#pragma warning restore 0169

        static IntPtr id_getRequestStatus;
        /// <summary>
        /// Reads the request status. The $ in the JNI signature is how the nested RequestStatus
        /// type inside PurchaseUpdatesResponse is written, and the bound type is nested the same
        /// way in managed code.
        /// </summary>
        public virtual unsafe global::Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus RequestStatus
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='getRequestStatus' and count(parameter)=0]"
            [Register("getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;", "GetGetRequestStatusHandler")]
            get
            {
                if (id_getRequestStatus == IntPtr.Zero)
                    id_getRequestStatus = JNIEnv.GetMethodID(class_ref, "getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;");
                // The status comes back as a Java object reference and is wrapped with GetObject,
                // like the other object-typed getters.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus>(JNIEnv.CallObjectMethod(Handle, id_getRequestStatus), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRequestStatus", "()Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getUserData callbacks from Java.
        /// </summary>
        static Delegate cb_getUserData;
#pragma warning disable 0169
        static Delegate GetGetUserDataHandler()
        {
            if (cb_getUserData == null)
                cb_getUserData = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUserData);
            return cb_getUserData;
        }

        /// <summary>
        /// Hands Java a local reference to the UserData object produced by the managed UserData
        /// property.
        /// </summary>
        static IntPtr n_GetUserData(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.UserData);
        }
#pragma warning restore 0169

        static IntPtr id_getUserData;
        /// <summary>
        /// Reads the user data from the Java builder and wraps it as a UserData peer.
        /// </summary>
        public virtual unsafe global::Android.Amazon.InAppBilling.Model.UserData UserData
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='getUserData' and count(parameter)=0]"
            [Register("getUserData", "()Lcom/amazon/device/iap/model/UserData;", "GetGetUserDataHandler")]
            get
            {
                if (id_getUserData == IntPtr.Zero)
                    id_getUserData = JNIEnv.GetMethodID(class_ref, "getUserData", "()Lcom/amazon/device/iap/model/UserData;");
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.UserData>(JNIEnv.CallObjectMethod(Handle, id_getUserData), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.UserData>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getUserData", "()Lcom/amazon/device/iap/model/UserData;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for build callbacks from Java.
        /// </summary>
        static Delegate cb_build;
#pragma warning disable 0169
        static Delegate GetBuildHandler()
        {
            if (cb_build == null)
                cb_build = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Build);
            return cb_build;
        }

        /// <summary>
        /// Runs the virtual Build, so a subclass override can supply the response. The managed
        /// result is handed back to Java as a local reference.
        /// </summary>
        static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Build());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for build, resolved on the first call and reused afterwards.
        /// </summary>
        static IntPtr id_build;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='build' and count(parameter)=0]"
        [Register("build", "()Lcom/amazon/device/iap/model/PurchaseUpdatesResponse;", "GetBuildHandler")]
        public virtual unsafe global::Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse Build()
        {
            // Calls Java build() and wraps the returned PurchaseUpdatesResponse. The Java
            // implementation decides how the builder's values become the response.
            if (id_build == IntPtr.Zero)
                id_build = JNIEnv.GetMethodID(class_ref, "build", "()Lcom/amazon/device/iap/model/PurchaseUpdatesResponse;");
            if (GetType() == ThresholdType)
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse>(JNIEnv.CallObjectMethod(Handle, id_build), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "build", "()Lcom/amazon/device/iap/model/PurchaseUpdatesResponse;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for setHasMore callbacks. The _Z suffix mirrors the JNI code for the
        /// boolean parameter.
        /// </summary>
        static Delegate cb_setHasMore_Z;
#pragma warning disable 0169
        static Delegate GetSetHasMore_ZHandler()
        {
            if (cb_setHasMore_Z == null)
                cb_setHasMore_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetHasMore_Z);
            return cb_setHasMore_Z;
        }

        /// <summary>
        /// The boolean arrives as a managed bool and is passed through unchanged. The builder that
        /// the override returns is converted back to a local reference for Java.
        /// </summary>
        static IntPtr n_SetHasMore_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetHasMore(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setHasMore(boolean), resolved once against class_ref.
        /// </summary>
        static IntPtr id_setHasMore_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='setHasMore' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setHasMore", "(Z)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;", "GetSetHasMore_ZHandler")]
        public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder SetHasMore(bool p0)
        {
            if (id_setHasMore_Z == IntPtr.Zero)
                id_setHasMore_Z = JNIEnv.GetMethodID(class_ref, "setHasMore", "(Z)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;");
            // new JValue(p0) passes the bool as a JNI boolean argument. The builder the Java
            // method returns is wrapped as a managed peer, so chained calls work on the result.
            if (GetType() == ThresholdType)
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallObjectMethod(Handle, id_setHasMore_Z, new JValue(p0)), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setHasMore", "(Z)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;"), new JValue(p0)), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for setReceipts callbacks from Java.
        /// </summary>
        static Delegate cb_setReceipts_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetSetReceipts_Ljava_util_List_Handler()
        {
            if (cb_setReceipts_Ljava_util_List_ == null)
                cb_setReceipts_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetReceipts_Ljava_util_List_);
            return cb_setReceipts_Ljava_util_List_;
        }

        /// <summary>
        /// Entry point for Java calling setReceipts on a managed subclass.
        /// </summary>
        static IntPtr n_SetReceipts_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming java.util.List with DoNotTransfer, because the reference belongs
            // to the Java caller and must not be freed here.
            var p0 = JavaList<Android.Amazon.InAppBilling.Model.Receipt>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle(__this.SetReceipts(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setReceipts(List), resolved once against class_ref.
        /// </summary>
        static IntPtr id_setReceipts_Ljava_util_List_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='setReceipts' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
        [Register("setReceipts", "(Ljava/util/List;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;", "GetSetReceipts_Ljava_util_List_Handler")]
        public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder SetReceipts(global::System.Collections.Generic.IList<Android.Amazon.InAppBilling.Model.Receipt> p0)
        {
            if (id_setReceipts_Ljava_util_List_ == IntPtr.Zero)
                id_setReceipts_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "setReceipts", "(Ljava/util/List;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;");
            // Converts the managed list into a local JNI reference that can be passed as the
            // argument.
            IntPtr native_p0 = JavaList<Android.Amazon.InAppBilling.Model.Receipt>.ToLocalJniHandle(p0);
            // The result is held in __ret instead of being returned from each branch, so the
            // argument's reference can be freed after whichever branch ran.
            global::Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder __ret;
            if (GetType() == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallObjectMethod(Handle, id_setReceipts_Ljava_util_List_, new JValue(native_p0)), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setReceipts", "(Ljava/util/List;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;"), new JValue(native_p0)), JniHandleOwnership.TransferLocalRef);
            // Deletes the local reference made for the argument. Without this, each call would
            // leave one more entry in the current JNI local reference table.
            JNIEnv.DeleteLocalRef(native_p0);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for setRequestId callbacks from Java.
        /// </summary>
        static Delegate cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
#pragma warning disable 0169
        static Delegate GetSetRequestId_Lcom_amazon_device_iap_model_RequestId_Handler()
        {
            if (cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_ == null)
                cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_);
            return cb_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
        }

        static IntPtr n_SetRequestId_Lcom_amazon_device_iap_model_RequestId_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming RequestId reference with DoNotTransfer, because the Java caller
            // still owns it.
            var p0 = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.RequestId>(native_p0, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle(__this.SetRequestId(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setRequestId(RequestId), resolved once against class_ref.
        /// </summary>
        static IntPtr id_setRequestId_Lcom_amazon_device_iap_model_RequestId_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='setRequestId' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.RequestId']]"
        [Register("setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;", "GetSetRequestId_Lcom_amazon_device_iap_model_RequestId_Handler")]
        public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder SetRequestId(global::Android.Amazon.InAppBilling.Model.RequestId p0)
        {
            if (id_setRequestId_Lcom_amazon_device_iap_model_RequestId_ == IntPtr.Zero)
                id_setRequestId_Lcom_amazon_device_iap_model_RequestId_ = JNIEnv.GetMethodID(class_ref, "setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;");
            // new JValue(p0) passes the handle the RequestId wrapper already holds, so no
            // temporary reference is created or deleted, unlike SetReceipts.
            if (GetType() == ThresholdType)
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallObjectMethod(Handle, id_setRequestId_Lcom_amazon_device_iap_model_RequestId_, new JValue(p0)), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRequestId", "(Lcom/amazon/device/iap/model/RequestId;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;"), new JValue(p0)), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for setRequestStatus callbacks from Java.
        /// </summary>
        static Delegate cb_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_;
#pragma warning disable 0169
        static Delegate GetSetRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_Handler()
        {
            if (cb_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_ == null)
                cb_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_);
            return cb_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_;
        }

        static IntPtr n_SetRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming status reference with DoNotTransfer, leaving ownership with the
            // Java caller.
            var p0 = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus>(native_p0, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle(__this.SetRequestStatus(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setRequestStatus, resolved once against class_ref.
        /// </summary>
        static IntPtr id_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='setRequestStatus' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.PurchaseUpdatesResponse.RequestStatus']]"
        [Register("setRequestStatus", "(Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;", "GetSetRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_Handler")]
        public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder SetRequestStatus(global::Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse.RequestStatus p0)
        {
            if (id_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_ == IntPtr.Zero)
                id_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_ = JNIEnv.GetMethodID(class_ref, "setRequestStatus", "(Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;");
            // Passes the status wrapper's existing handle through JValue and wraps the returned
            // builder, following the same dispatch choice as the other members.
            if (GetType() == ThresholdType)
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallObjectMethod(Handle, id_setRequestStatus_Lcom_amazon_device_iap_model_PurchaseUpdatesResponse_RequestStatus_, new JValue(p0)), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRequestStatus", "(Lcom/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;"), new JValue(p0)), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for setUserData callbacks from Java.
        /// </summary>
        static Delegate cb_setUserData_Lcom_amazon_device_iap_model_UserData_;
#pragma warning disable 0169
        static Delegate GetSetUserData_Lcom_amazon_device_iap_model_UserData_Handler()
        {
            if (cb_setUserData_Lcom_amazon_device_iap_model_UserData_ == null)
                cb_setUserData_Lcom_amazon_device_iap_model_UserData_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetUserData_Lcom_amazon_device_iap_model_UserData_);
            return cb_setUserData_Lcom_amazon_device_iap_model_UserData_;
        }

        static IntPtr n_SetUserData_Lcom_amazon_device_iap_model_UserData_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming UserData reference with DoNotTransfer, because the Java caller
            // keeps ownership of it.
            var p0 = Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Model.UserData>(native_p0, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle(__this.SetUserData(p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setUserData(UserData), resolved once against class_ref.
        /// </summary>
        static IntPtr id_setUserData_Lcom_amazon_device_iap_model_UserData_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='PurchaseUpdatesResponseBuilder']/method[@name='setUserData' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.model.UserData']]"
        [Register("setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;", "GetSetUserData_Lcom_amazon_device_iap_model_UserData_Handler")]
        public virtual unsafe global::Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder SetUserData(global::Android.Amazon.InAppBilling.Model.UserData p0)
        {
            if (id_setUserData_Lcom_amazon_device_iap_model_UserData_ == IntPtr.Zero)
                id_setUserData_Lcom_amazon_device_iap_model_UserData_ = JNIEnv.GetMethodID(class_ref, "setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;");
            // Passes the UserData wrapper's handle directly as the argument and wraps the builder
            // that Java returns, so the call can be chained with the other setters or with Build.
            if (GetType() == ThresholdType)
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallObjectMethod(Handle, id_setUserData_Lcom_amazon_device_iap_model_UserData_, new JValue(p0)), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setUserData", "(Lcom/amazon/device/iap/model/UserData;)Lcom/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder;"), new JValue(p0)), JniHandleOwnership.TransferLocalRef);
        }
    }
}
