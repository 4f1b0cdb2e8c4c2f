/*
 * Mirrors the Java enum of product kinds as a managed Java.Lang.Enum subclass exposing the
 * Consumable, Entitled and Subscription constants. Each constant property caches its static field
 * ID on first use, then reads the Java static field and wraps the returned local reference.
 * ValueOf and Values reach the enum's static methods through method IDs cached the same way.
 */
using System;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	[Register ("com/amazon/device/iap/model/ProductType", DoNotGenerateAcw=true)]
	public sealed class ProductType : Java.Lang.Enum
	{
		/// <summary>
		/// Field IDs for the three constants, each set on the first access to its property.
		/// </summary>
		static IntPtr CONSUMABLE_jfieldId;
		static IntPtr ENTITLED_jfieldId;
		static IntPtr SUBSCRIPTION_jfieldId;
		/// <summary>
		/// Global reference to the enum class, filled on the first class_ref access.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;

		/// <summary>
		/// Each read fetches the Java field again and wraps the local reference it returns, which
		/// the wrapper then owns.
		/// </summary>
		[Register ("CONSUMABLE")]
		public static ProductType Consumable {
			get {
				if (CONSUMABLE_jfieldId == IntPtr.Zero)
					CONSUMABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONSUMABLE", "Lcom/amazon/device/iap/model/ProductType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONSUMABLE_jfieldId);
				return Java.Lang.Object.GetObject<ProductType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes a new reference into the Java static field and deletes the temporary local
			// reference straight after.
			set {
				if (CONSUMABLE_jfieldId == IntPtr.Zero)
					CONSUMABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONSUMABLE", "Lcom/amazon/device/iap/model/ProductType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONSUMABLE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[Register ("ENTITLED")]
		public static ProductType Entitled {
			get {
				if (ENTITLED_jfieldId == IntPtr.Zero)
					ENTITLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENTITLED", "Lcom/amazon/device/iap/model/ProductType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ENTITLED_jfieldId);
				return Java.Lang.Object.GetObject<ProductType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ENTITLED_jfieldId == IntPtr.Zero)
					ENTITLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENTITLED", "Lcom/amazon/device/iap/model/ProductType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ENTITLED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[Register ("SUBSCRIPTION")]
		public static ProductType Subscription {
			get {
				if (SUBSCRIPTION_jfieldId == IntPtr.Zero)
					SUBSCRIPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUBSCRIPTION", "Lcom/amazon/device/iap/model/ProductType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUBSCRIPTION_jfieldId);
				return Java.Lang.Object.GetObject<ProductType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SUBSCRIPTION_jfieldId == IntPtr.Zero)
					SUBSCRIPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUBSCRIPTION", "Lcom/amazon/device/iap/model/ProductType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SUBSCRIPTION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/ProductType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ProductType); }
		}

		/// <summary>
		/// Internal, so ProductType values are obtained only from the Java side.
		/// </summary>
		internal ProductType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/ProductType;", "")]
		public static ProductType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/ProductType;");
			// The Java string is a local reference created only for this call and deleted once
			// valueOf has returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			ProductType __ret = Java.Lang.Object.GetObject<ProductType> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		[Register ("values", "()[Lcom/amazon/device/iap/model/ProductType;", "")]
		public static ProductType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/amazon/device/iap/model/ProductType;");
			// The Java array of constants becomes a managed ProductType array, taking ownership of
			// the returned reference.
			return (ProductType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (ProductType));
		}
	}
}
