/*
 * Small helpers used by the adapters: euro price text, dp-to-pixel sizes, a blank-or-zero string
 * test, and reading a managed value out of a Java object by reflection.
 */
using System;
using Java.Lang;
using Android.Content;
using System.Reflection;
using Android.App;
using Android.Runtime;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace pt.dorrerel.mobile
{
    public static class Extensions
    {
        public static string ToCurrency(this double price)
        {
            var culture = "pt-PT";
            // Uses the pt-PT number format, so 3.5 gives 3,50 €.
            return string.Format(System.Globalization.CultureInfo.GetCultureInfo(culture), "{0:N2} €", price);
        }

        public static int ToDPs(this int val, Context context)
        {
            if (context == null)
                return 0;

            // Pixels are dp times screen density, rounded by adding 0.5 before truncating: 5 at
            // density 1.5 gives 7.5 + 0.5, so 8.
            var scale = context.Resources.DisplayMetrics.Density;
            return (int)(val * scale + 0.5f);
        }

        public static bool IsNullOrEmptyOrZero(this string val)
        {
            if (string.IsNullOrWhiteSpace(val))
                return true;

            // Only the exact text "0" counts here; "0.0" or " 0" return false.
            if (val.Equals("0"))
                return true;

            return false;
        }

        public static T Cast<T>(this Java.Lang.Object obj) where T : class
        {
            // The result is null when the runtime type has no public Instance property or its
            // value is not a T.
            PropertyInfo propertyInfo = obj.GetType().GetProperty("Instance");
            return propertyInfo == null ? null : propertyInfo.GetValue(obj, null) as T;
        }
    }
}
