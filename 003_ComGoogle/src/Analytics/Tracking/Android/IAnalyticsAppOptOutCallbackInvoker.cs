/*
 * Lets managed code call reportAppOptOut on a Java Analytics$AppOptOutCallback object through JNI,
 * and forwards Java calls of that method to a managed implementation. The constructor first checks
 * the handle's Java type. It then keeps the object's class as a global reference, which the
 * method-ID lookup in ReportAppOptOut needs and which Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android
{
	[Register ("com/google/analytics/tracking/android/Analytics$AppOptOutCallback", DoNotGenerateAcw=true)]
	internal class IAnalyticsAppOptOutCallbackInvoker : global::Java.Lang.Object, IAnalyticsAppOptOutCallback {

		/// <summary>
		/// Looked up once per type; Validate uses it to test each incoming handle.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/Analytics$AppOptOutCallback");
		IntPtr class_ref;

		public static IAnalyticsAppOptOutCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAnalyticsAppOptOutCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.Analytics.AppOptOutCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting it means a second Dispose skips the delete instead
			// of freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument, so a handle of the wrong Java type
		/// throws before the base wraps it.
		/// </summary>
		public IAnalyticsAppOptOutCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The local reference from GetObjectClass stops being valid when the current native
			// frame returns, so a global one is kept for later calls.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAnalyticsAppOptOutCallbackInvoker); }
		}

		static Delegate cb_reportAppOptOut_Z;

		/// <summary>
		/// Builds the JNI-callable delegate on the first request and caches it in the static field,
		/// so later requests get the same delegate.
		/// </summary>
		static Delegate GetReportAppOptOut_ZHandler ()
		{
			if (cb_reportAppOptOut_Z == null)
				cb_reportAppOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ReportAppOptOut_Z);
			return cb_reportAppOptOut_Z;
		}

		static void n_ReportAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool optOut)
		{
			// DoNotTransfer leaves the handle owned by the Java caller, so the managed wrapper
			// found here must not delete it.
			IAnalyticsAppOptOutCallback __this = global::Java.Lang.Object.GetObject<IAnalyticsAppOptOutCallback> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReportAppOptOut (optOut);
		}

		IntPtr id_reportAppOptOut_Z;

		public void ReportAppOptOut (bool optOut)
		{
			// The method ID is resolved on the first call and cached per instance; "(Z)V" is one
			// boolean argument and no result.
			if (id_reportAppOptOut_Z == IntPtr.Zero)
				id_reportAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "reportAppOptOut", "(Z)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (optOut);
			JNIEnv.CallVoidMethod (Handle, id_reportAppOptOut_Z, __args);
		}
	}
}
