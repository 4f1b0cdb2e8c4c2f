// Stands in for Xamarin.Android's Java.Interop.TypeManager: the table from Java class names to the
// managed types that bind them, filled by each binding's __TypeRegistrations.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly object gate = new object ();
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		/// <summary>packages[i] (a JNI package name) is looked up through lookups[i].</summary>
		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			lock (gate)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
		}

		/// <summary>The managed name that mappings ("javaName:managedName") give javaType, or null.</summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			string prefix = javaType + ":";
			foreach (string mapping in mappings)
				if (mapping.StartsWith (prefix, StringComparison.Ordinal))
					return mapping.Substring (prefix.Length);
			return null;
		}

		/// <summary>The managed type registered for a JNI class name, or null.</summary>
		internal static Type GetJavaToManagedType (string className)
		{
			if (className == null)
				return null;
			int slash = className.LastIndexOf ('/');
			if (slash < 0)
				return null;
			Converter<string, Type> lookup;
			lock (gate)
				if (!packages.TryGetValue (className.Substring (0, slash), out lookup))
					return null;
			return lookup (className);
		}
	}
}
