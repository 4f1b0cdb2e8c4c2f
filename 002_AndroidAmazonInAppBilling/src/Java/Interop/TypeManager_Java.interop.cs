/*
 * Maps Java class names in four com/amazon/device/iap packages to managed binding types for the
 * Android type manager. RegisterPackages gives TypeManager two parallel arrays: package prefixes
 * and lookup delegates. The delegate at each index serves the package at the same index. On its
 * first call, each delegate builds its own table of "javaName:managedName" entries and keeps it in
 * a static field. It then passes that table to Lookup, which asks TypeManager.LookupTypeMapping
 * for the managed name and resolves it with Type.GetType.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// Index i here must match index i in lookups; reordering one array without the other
			// would send a package's classes to the wrong table.
			var packages    = new string [] {
				"com/amazon/device/iap",
				"com/amazon/device/iap/internal/model",
				"com/amazon/device/iap/internal/util",
				"com/amazon/device/iap/model"
			};
			// Method group conversions turn each static lookup method into a Converter<string,
			// Type> delegate.
			var lookups     = new Converter<string, Type> [] {
				lookup_com_amazon_device_iap_package,
				lookup_com_amazon_device_iap_internal_model_package,
				lookup_com_amazon_device_iap_internal_util_package,
				lookup_com_amazon_device_iap_model_package
			};
			// Hands both arrays over in one call, so each package prefix is bound to its lookup
			// delegate.
			TypeManager.RegisterPackages (packages, lookups);
		}

		/// <summary>
		/// Returns null when the table has no entry for javaType. Otherwise it returns the result
		/// of Type.GetType, which is also null when the managed name can't be resolved.
		/// </summary>
		static Type Lookup(string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping(mappings, javaType);
			if(type == null)
				return null;

			return Type.GetType(type);
		}

		/// <summary>
		/// Stays null until the first lookup in this package, then holds the table for all later
		/// calls.
		/// </summary>
		static string[] package_com_amazon_device_iap_mappings;
		static Type lookup_com_amazon_device_iap_package (string klass)
		{
			// The table is built only once; later calls reuse the same array.
			if (package_com_amazon_device_iap_mappings == null) {
				package_com_amazon_device_iap_mappings = new string[] {
					"com/amazon/device/iap/PurchasingService:Android.Amazon.InAppBilling.PurchasingService",
					"com/amazon/device/iap/ResponseReceiver:Android.Amazon.InAppBilling.ResponseReceiver",
				};
			}

			// For example, "com/amazon/device/iap/PurchasingService" yields the managed name
			// Android.Amazon.InAppBilling.PurchasingService, which is then resolved to a Type.
			return Lookup (package_com_amazon_device_iap_mappings, klass);
		}

		static string[] package_com_amazon_device_iap_internal_model_mappings;
		static Type lookup_com_amazon_device_iap_internal_model_package (string klass)
		{
			if (package_com_amazon_device_iap_internal_model_mappings == null) {
				// Each entry has the form Java name, colon, managed full name.
				package_com_amazon_device_iap_internal_model_mappings = new string[] {
					"com/amazon/device/iap/internal/model/ProductBuilder:Android.Amazon.InAppBilling.Internal.Model.ProductBuilder",
					"com/amazon/device/iap/internal/model/ProductDataResponseBuilder:Android.Amazon.InAppBilling.Internal.Model.ProductDataResponseBuilder",
					"com/amazon/device/iap/internal/model/PurchaseResponseBuilder:Android.Amazon.InAppBilling.Internal.Model.PurchaseResponseBuilder",
					"com/amazon/device/iap/internal/model/PurchaseUpdatesResponseBuilder:Android.Amazon.InAppBilling.Internal.Model.PurchaseUpdatesResponseBuilder",
					"com/amazon/device/iap/internal/model/ReceiptBuilder:Android.Amazon.InAppBilling.Internal.Model.ReceiptBuilder",
					"com/amazon/device/iap/internal/model/UserDataBuilder:Android.Amazon.InAppBilling.Internal.Model.UserDataBuilder",
					"com/amazon/device/iap/internal/model/UserDataResponseBuilder:Android.Amazon.InAppBilling.Internal.Model.UserDataResponseBuilder",
				};
			}

			return Lookup (package_com_amazon_device_iap_internal_model_mappings, klass);
		}

		static string[] package_com_amazon_device_iap_internal_util_mappings;
		static Type lookup_com_amazon_device_iap_internal_util_package (string klass)
		{
			if (package_com_amazon_device_iap_internal_util_mappings == null) {
				// This package has a single entry, so any other class name here gets null from
				// Lookup.
				package_com_amazon_device_iap_internal_util_mappings = new string[] {
					"com/amazon/device/iap/internal/util/MetricsHelper:Android.Amazon.InAppBilling.Internal.Util.MetricsHelper",
				};
			}

			return Lookup (package_com_amazon_device_iap_internal_util_mappings, klass);
		}

		static string[] package_com_amazon_device_iap_model_mappings;
		static Type lookup_com_amazon_device_iap_model_package (string klass)
		{
			if (package_com_amazon_device_iap_model_mappings == null) {
				// Java nested classes written with '$', such as ProductDataResponse$RequestStatus,
				// map to managed nested names written with '/', such as
				// Model.ProductDataResponse/RequestStatus.
				package_com_amazon_device_iap_model_mappings = new string[] {
					"com/amazon/device/iap/model/FulfillmentResult:Android.Amazon.InAppBilling.Model.FulfillmentResult",
					"com/amazon/device/iap/model/Product:Android.Amazon.InAppBilling.Model.Product",
					"com/amazon/device/iap/model/ProductDataResponse:Android.Amazon.InAppBilling.Model.ProductDataResponse",
					"com/amazon/device/iap/model/ProductDataResponse$RequestStatus:Android.Amazon.InAppBilling.Model.ProductDataResponse/RequestStatus",
					"com/amazon/device/iap/model/ProductType:Android.Amazon.InAppBilling.Model.ProductType",
					"com/amazon/device/iap/model/PurchaseResponse:Android.Amazon.InAppBilling.Model.PurchaseResponse",
					"com/amazon/device/iap/model/PurchaseResponse$RequestStatus:Android.Amazon.InAppBilling.Model.PurchaseResponse/RequestStatus",
					"com/amazon/device/iap/model/PurchaseUpdatesResponse:Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse",
					"com/amazon/device/iap/model/PurchaseUpdatesResponse$RequestStatus:Android.Amazon.InAppBilling.Model.PurchaseUpdatesResponse/RequestStatus",
					"com/amazon/device/iap/model/Receipt:Android.Amazon.InAppBilling.Model.Receipt",
					"com/amazon/device/iap/model/RequestId:Android.Amazon.InAppBilling.Model.RequestId",
					"com/amazon/device/iap/model/UserData:Android.Amazon.InAppBilling.Model.UserData",
					"com/amazon/device/iap/model/UserDataResponse:Android.Amazon.InAppBilling.Model.UserDataResponse",
					"com/amazon/device/iap/model/UserDataResponse$RequestStatus:Android.Amazon.InAppBilling.Model.UserDataResponse/RequestStatus",
				};
			}

			return Lookup (package_com_amazon_device_iap_model_mappings, klass);
		}
	}
}
