/*
 * Wraps a Java user-data object so managed code can read its user ID and marketplace, serialize it
 * to JSON or a Parcel, and reach the class's static Parcelable creator. Every member follows one
 * path: it resolves a JNI field or method ID on first use, caches it in a static IntPtr, then
 * calls through the wrapped instance's Handle or through class_ref. Java results arrive as local
 * references that are passed to GetString or GetObject with TransferLocalRef, so the managed side
 * takes them over and releases them.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserData']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/model/UserData", DoNotGenerateAcw=true)]
	public sealed class UserData : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Cached JNI field ID for the static CREATOR field; zero means it has not been looked up
		/// yet, and both accessors fill it on first use.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserData']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
		
				// The field ID is cached, but the field value is read from Java on every get, so a
				// value stored through the setter is what later reads return.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// A temporary local reference is made for the managed value and stored in the
				// static field, then deleted; the field holds its own reference, so deleting the
				// local one only frees the temporary handle and keeps the local reference table
				// from growing.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CREATOR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache for the Java class reference; FindClass fills it through the ref argument on the
		/// first lookup and returns the cached handle afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/UserData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UserData); }
		}

		/// <summary>
		/// Wraps an already existing Java reference; transfer tells the base whether this wrapper
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		internal UserData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_amazon_device_iap_internal_model_UserDataBuilder_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserData']/constructor[@name='UserData' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.internal.model.UserDataBuilder']]"
		[Register (".ctor", "(Lcom/amazon/device/iap/internal/model/UserDataBuilder;)V", "")]
		public unsafe UserData (global::Android.Amazon.InAppBilling.Internal.Model.UserDataBuilder p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and this managed peer is only
			// being attached to it, so no second Java instance may be created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (UserData)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/amazon/device/iap/internal/model/UserDataBuilder;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/amazon/device/iap/internal/model/UserDataBuilder;)V", new JValue (p0));
				return;
			}

			// The constructor ID is resolved once and reused; StartCreateInstance allocates the
			// Java object and SetHandle adopts its local reference before FinishCreateInstance
			// runs the Java constructor with the builder on that handle.
			if (id_ctor_Lcom_amazon_device_iap_internal_model_UserDataBuilder_ == IntPtr.Zero)
				id_ctor_Lcom_amazon_device_iap_internal_model_UserDataBuilder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/amazon/device/iap/internal/model/UserDataBuilder;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_UserDataBuilder_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_UserDataBuilder_, new JValue (p0));
		}

		static IntPtr id_getMarketplace;
		public string Marketplace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserData']/method[@name='getMarketplace' and count(parameter)=0]"
			[Register ("getMarketplace", "()Ljava/lang/String;", "GetGetMarketplaceHandler")]
			get {
				if (id_getMarketplace == IntPtr.Zero)
					id_getMarketplace = JNIEnv.GetMethodID (class_ref, "getMarketplace", "()Ljava/lang/String;");
				// Calls getMarketplace on the wrapped object and turns the returned Java string
				// into a managed string, releasing the local reference; only the method ID is
				// cached, so each read crosses JNI again.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMarketplace), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getUserId;
		public string UserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserData']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				if (id_getUserId == IntPtr.Zero)
					id_getUserId = JNIEnv.GetMethodID (class_ref, "getUserId", "()Ljava/lang/String;");
				// Same path as Marketplace, through getUserId.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUserId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserData']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			// The int from the Java describeContents is returned unchanged.
			return JNIEnv.CallIntMethod (Handle, id_describeContents);
		}

		static IntPtr id_toJSON;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserData']/method[@name='toJSON' and count(parameter)=0]"
		[Register ("toJSON", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject ToJSON ()
		{
			if (id_toJSON == IntPtr.Zero)
				id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
			// Each call asks Java for a fresh JSONObject and wraps the returned local reference as
			// a managed Org.Json.JSONObject.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='UserData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			// The managed flags enum is cast to int because the Java signature takes a plain int;
			// the Parcel is passed as its Java object.
			JNIEnv.CallVoidMethod (Handle, id_writeToParcel_Landroid_os_Parcel_I, new JValue (p0), new JValue ((int) p1));
		}

	}
}
