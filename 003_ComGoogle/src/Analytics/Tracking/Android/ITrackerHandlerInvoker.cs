/*
 * Wraps a Java object that implements the TrackerHandler interface and has no managed class of its
 * own. The constructor first checks that the handle is such an instance. It then keeps a global
 * reference to the object's concrete Java class. Method IDs are looked up on that class the first
 * time each method is called. CloseTracker and SendHit call straight into Java. The n_ methods
 * turn calls made in Java into calls on the managed interface.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android
{
	/// <summary>
	/// Wraps a Java object implementing TrackerHandler that has no managed subclass, so calls go
	/// straight through JNI.
	/// </summary>
	[Register ("com/google/analytics/tracking/android/TrackerHandler", DoNotGenerateAcw=true)]
	internal class ITrackerHandlerInvoker : global::Java.Lang.Object, ITrackerHandler {

		/// <summary>
		/// Looked up once when the type is initialized. Only Validate uses it, to test instances.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/TrackerHandler");
		/// <summary>
		/// A global reference to the concrete class of this object, not of the interface. This
		/// instance owns it and deletes it in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static ITrackerHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITrackerHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle. It throws InvalidCastException,
			// naming both classes, when the object does not implement TrackerHandler.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.TrackerHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after deletion, so a second Dispose does not delete the
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITrackerHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives only a local reference. It is promoted to a global one so it
			// lasts beyond the current JNI call, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ITrackerHandlerInvoker); }
		}

		static Delegate cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static Delegate GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		static void n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ITrackerHandler __this = global::Java.Lang.Object.GetObject<ITrackerHandler> (native__this, JniHandleOwnership.DoNotTransfer);
			ITracker p0 = global::Java.Lang.Object.GetObject<ITracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CloseTracker (p0);
		}

		/// <summary>
		/// These ID fields are per instance because each is looked up on this object's own
		/// class_ref.
		/// </summary>
		IntPtr id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		public void CloseTracker (ITracker p0)
		{
			if (id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
				id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, __args);
		}

		static Delegate cb_sendHit_Ljava_util_Map_;
		static Delegate GetSendHit_Ljava_util_Map_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_ == null)
				cb_sendHit_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_);
			return cb_sendHit_Ljava_util_Map_;
		}

		static void n_SendHit_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ITrackerHandler __this = global::Java.Lang.Object.GetObject<ITrackerHandler> (native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Map is wrapped as a dictionary without taking ownership of its handle.
			var p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0);
		}

		IntPtr id_sendHit_Ljava_util_Map_;
		public void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_sendHit_Ljava_util_Map_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;)V");
			// Builds a Java map from the dictionary. Its local reference is deleted once the call
			// returns.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_sendHit_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
