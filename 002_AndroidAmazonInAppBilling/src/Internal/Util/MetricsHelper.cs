/*
 * Wraps a Java helper class whose static methods submit metrics, passing managed strings and a
 * JSON object across JNI. Each static method resolves its method ID once and caches it, turns each
 * string argument into a Java string, makes the call, and then deletes those local references. The
 * instance constructor creates a Java object, but neither static method needs one.
 */
using System;
using Android.Runtime;
using Android;
using Org.Json;
using Java.Interop;

namespace Android.Amazon.InAppBilling.Internal.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.internal.util']/class[@name='MetricsHelper']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/internal/util/MetricsHelper", DoNotGenerateAcw=true)]
	public class MetricsHelper : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/internal/util/MetricsHelper", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (MetricsHelper); }
		}

		protected MetricsHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument constructor, used only when the exact type MetricsHelper is
		/// created.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe MetricsHelper ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass is created from its own Java peer type so that its overrides are
				// reachable from Java, as in the other wrappers here.
				if (GetType () != typeof (MetricsHelper)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID for submitMetric.
		/// </summary>
		static IntPtr id_submitMetric_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
		/// <summary>
		/// The Register attribute names no connector because a static Java method cannot be
		/// overridden from a managed subclass. Being protected, SubmitMetric can be called only
		/// from subclasses.
		/// </summary>
		[Register ("submitMetric", "(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
		protected unsafe static void SubmitMetric (string p0, string p1, global::Org.Json.JSONObject p2)
		{
			if (id_submitMetric_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_submitMetric_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "submitMetric", "(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V");
			// NewString makes a local reference for each string, and these are deleted after the
			// call so that repeated calls do not fill the JNI local reference table. p2 needs no
			// such step, since JValue uses the handle the JSONObject already holds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_submitMetric_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_, new JValue (native_p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_submitReceiptVerificationFailureMetrics_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		[Register ("submitReceiptVerificationFailureMetrics", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe static void SubmitReceiptVerificationFailureMetrics (string p0, string p1, string p2)
		{
			// Same caching as for submitMetric, keyed by this method's three-string signature.
			if (id_submitReceiptVerificationFailureMetrics_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_submitReceiptVerificationFailureMetrics_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "submitReceiptVerificationFailureMetrics", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallStaticVoidMethod (class_ref, id_submitReceiptVerificationFailureMetrics_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			// All three local references are released only after the Java method has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}
