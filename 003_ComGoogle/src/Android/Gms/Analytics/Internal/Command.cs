/*
 * Wraps the Java class com/google/android/gms/analytics/internal/Command for managed code.
 * class_ref finds the class through JNIEnv.FindClass, which caches the handle in
 * java_class_handle, and ThresholdClass and ThresholdType report this class and type to the base
 * Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Gms.Analytics.Internal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='Command']"
	[global::Android.Runtime.Register ("com/google/android/gms/analytics/internal/Command", DoNotGenerateAcw=true)]
	public class Command : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/analytics/internal/Command", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Command); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says how its JNI handle is owned.
		/// </summary>
		protected Command (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
