/*
 * Registers with TypeManager a lookup that maps Java class names in one package to managed types.
 * RegisterPackages pairs the package prefix with its converter. On first use, that converter
 * builds a one-entry table pairing IAnalyticsService$Stub with AnalyticsServiceStub and resolves
 * names through Lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		static string[] package_com_google_android_gms_analytics_internal_mappings;

		public static void RegisterPackages ()
		{
			string[] keys = new string[]{ "com/google/android/gms/analytics/internal" };
			Converter<string, Type>[] values =
			    new Converter<string, Type>[]{ lookup_com_google_android_gms_analytics_internal_package };
			TypeManager.RegisterPackages (keys, values);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java class missing from the table yields null rather than an exception. A match
			// resolves its paired managed type name through Type.GetType.
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}




		static Type lookup_com_google_android_gms_analytics_internal_package (string klass)
		{
			if (package_com_google_android_gms_analytics_internal_mappings == null)
				package_com_google_android_gms_analytics_internal_mappings = new string[]{ "com/google/android/gms/analytics/internal/IAnalyticsService$Stub:Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub" };
			return Lookup (package_com_google_android_gms_analytics_internal_mappings, klass);
		}
	}
}
