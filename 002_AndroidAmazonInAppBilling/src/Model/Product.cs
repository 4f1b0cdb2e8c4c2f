/*
 * Wraps a Java Product so C# can read its SKU, title, description, price, type and small icon URL,
 * turn it into JSON, or write it to a Parcel. Each member resolves its JNI method or field ID on
 * first use, caches it in a static field, and then calls the Java method on this object's handle.
 * Strings and objects come back as local references whose ownership passes to the conversion. A
 * Product is obtained in one of two ways: the internal constructor wraps an existing Java object,
 * and the ProductBuilder constructor creates the Java instance itself.
 */
using System;
using Android.Runtime;
using Android.OS;

namespace Android.Amazon.InAppBilling.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/model/Product", DoNotGenerateAcw=true)]
	public sealed partial class Product : global::Java.Lang.Object, global::Android.OS.IParcelable
	{
		/// <summary>
		/// JNI ID of the static CREATOR field, looked up once and shared by the Creator getter and
		/// setter.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// The field is read on every access, so the result is whatever Java object CREATOR
				// holds at that moment, wrapped as an IParcelableCreator.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// The value gets a temporary local reference for the SetStaticField call, and that
				// reference is freed immediately after.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CREATOR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Filled on the first class_ref read and reused after that, so the class is looked up by
		/// name only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/Product", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Product); }
		}

		/// <summary>
		/// Wraps an existing Java Product; transfer decides who owns javaReference.
		/// </summary>
		internal Product (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_amazon_device_iap_internal_model_ProductBuilder_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/constructor[@name='Product' and count(parameter)=1 and parameter[1][@type='com.amazon.device.iap.internal.model.ProductBuilder']]"
		[Register (".ctor", "(Lcom/amazon/device/iap/internal/model/ProductBuilder;)V", "")]
		public unsafe Product (global::Android.Amazon.InAppBilling.Internal.Model.ProductBuilder p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with an empty handle so that this body decides how the Java
			// object is made; if a handle is already present, nothing more is done.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// When the runtime type is not Product, the instance is created through that
				// type's own Java class with the same constructor signature.
				if (GetType () != typeof (Product)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/amazon/device/iap/internal/model/ProductBuilder;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/amazon/device/iap/internal/model/ProductBuilder;)V", new JValue (p0));
					return;
				}

				// Otherwise Product's <init>(ProductBuilder) is resolved once. The object is
				// allocated by StartCreateInstance, and its constructor is run by
				// FinishCreateInstance, with the builder passed as a JValue to both.
				if (id_ctor_Lcom_amazon_device_iap_internal_model_ProductBuilder_ == IntPtr.Zero)
					id_ctor_Lcom_amazon_device_iap_internal_model_ProductBuilder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/amazon/device/iap/internal/model/ProductBuilder;)V");
				SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_ProductBuilder_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_amazon_device_iap_internal_model_ProductBuilder_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of getDescription, shared by every instance.
		/// </summary>
		static IntPtr id_getDescription;
		public string Description {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='getDescription' and count(parameter)=0]"
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				if (id_getDescription == IntPtr.Zero)
					id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
				// With TransferLocalRef, GetString converts the returned Java string to a .NET
				// string and also releases its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPrice;
		public string Price {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='getPrice' and count(parameter)=0]"
			[Register ("getPrice", "()Ljava/lang/String;", "GetGetPriceHandler")]
			get {
				if (id_getPrice == IntPtr.Zero)
					id_getPrice = JNIEnv.GetMethodID (class_ref, "getPrice", "()Ljava/lang/String;");
				// Price is returned as the string Java gives; nothing here parses it into a
				// number.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPrice), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getProductType;
		public global::Android.Amazon.InAppBilling.Model.ProductType ProductType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='getProductType' and count(parameter)=0]"
			[Register ("getProductType", "()Lcom/amazon/device/iap/model/ProductType;", "GetGetProductTypeHandler")]
			get {
				if (id_getProductType == IntPtr.Zero)
					id_getProductType = JNIEnv.GetMethodID (class_ref, "getProductType", "()Lcom/amazon/device/iap/model/ProductType;");
				// ProductType comes back as a wrapped Java object rather than a string, and
				// ownership of its local reference passes to that wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.ProductType> (JNIEnv.CallObjectMethod  (Handle, id_getProductType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSku;
		public string Sku {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='getSku' and count(parameter)=0]"
			[Register ("getSku", "()Ljava/lang/String;", "GetGetSkuHandler")]
			get {
				if (id_getSku == IntPtr.Zero)
					id_getSku = JNIEnv.GetMethodID (class_ref, "getSku", "()Ljava/lang/String;");
				// The SKU string is converted and its local reference released in the same call.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSku), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSmallIconUrl;
		public string SmallIconUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='getSmallIconUrl' and count(parameter)=0]"
			[Register ("getSmallIconUrl", "()Ljava/lang/String;", "GetGetSmallIconUrlHandler")]
			get {
				if (id_getSmallIconUrl == IntPtr.Zero)
					id_getSmallIconUrl = JNIEnv.GetMethodID (class_ref, "getSmallIconUrl", "()Ljava/lang/String;");
				// The icon URL is passed through as a plain string, with no parsing or checking
				// here.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSmallIconUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTitle;
		public string Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				// The title is fetched from Java again on every read; nothing is cached on the
				// managed side.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			// Returns the Java int unchanged.
			return JNIEnv.CallIntMethod  (Handle, id_describeContents);
		}

		static IntPtr id_toJSON;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='toJSON' and count(parameter)=0]"
		[Register ("toJSON", "()Lorg/json/JSONObject;", "")]
		public global::Org.Json.JSONObject ToJSON ()
		{
			if (id_toJSON == IntPtr.Zero)
				id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
			// The wrapper takes over the local reference to the JSONObject that Java returns, so
			// changes made through the wrapper act on that Java object.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='Product']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] ParcelableWriteFlags p1)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			// The flags enum is cast to int because the Java method takes a plain int. p0 is
			// passed by reference, so the Java method writes into the same Parcel that the caller
			// holds.
			JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, new JValue (p0), new JValue ((int) p1));
		}

	}

}
