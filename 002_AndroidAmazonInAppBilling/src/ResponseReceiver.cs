/*
 * Wraps the Java BroadcastReceiver subclass com/amazon/device/iap/ResponseReceiver, so managed
 * code can create an instance and forward OnReceive to it. The Java class handle and the method
 * IDs are fetched through JNI on first use and cached in static fields. ThresholdClass and
 * ThresholdType report this binding's Java class and managed type. Every member that touches Java
 * goes through class_ref.
 */
using System;
using Android.Runtime;
using Android.Content;

namespace Android.Amazon.InAppBilling {
    [global::Android.Runtime.Register ("com/amazon/device/iap/ResponseReceiver", DoNotGenerateAcw=true)]
    public sealed class ResponseReceiver : global::Android.Content.BroadcastReceiver
    {

        /// <summary>
        /// Passed by ref to JNIEnv.FindClass so the found class can be stored here and reused by
        /// later calls.
        /// </summary>
        internal new static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/amazon/device/iap/ResponseReceiver", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ResponseReceiver); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer states whether this wrapper takes over the given
        /// reference.
        /// </summary>
        internal ResponseReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='ResponseReceiver']/constructor[@name='ResponseReceiver' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public ResponseReceiver ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object already backs this wrapper, so no new one is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (ResponseReceiver)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The constructor ID is looked up once and kept in id_ctor for every later
            // construction.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // TransferLocalRef makes the wrapper take ownership of the local reference returned by
            // StartCreateInstance.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='ResponseReceiver']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
        [global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
        public unsafe override void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
        {
            // The method ID is looked up on the first call only, through class_ref.
            if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
                id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
            // Wraps the context and intent in JValue arguments and invokes the Java onReceive on
            // this object's Handle.
            JNIEnv.CallVoidMethod (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, new JValue (p0), new JValue (p1));
        }
    }
}
