/*
 * Lets managed code drive a Java com.google.analytics.tracking.android.Analytics object through
 * JNI. It exposes the default tracker, trackers by ID, debug mode and app opt-out. Each public
 * member resolves its Java method ID once, then passes its arguments as JValues and converts any
 * result back into a managed wrapper or value. Each static n_ method is the reverse path: it takes
 * the Java object and raw arguments, finds the managed peer, calls the matching interface member
 * and turns the result into a JNI handle. Get...Handler methods build these callbacks once and
 * reuse them. The per-instance class_ref is set in the constructor and is needed by every
 * method-ID lookup until Dispose frees it.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android
{
	[Register ("com/google/analytics/tracking/android/Analytics", DoNotGenerateAcw=true)]
	internal class IAnalyticsInvoker : global::Java.Lang.Object, IAnalytics {

		/// <summary>
		/// Resolved when the type is first used; only Validate reads it, to reject handles that are
		/// not Analytics instances.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/Analytics");
		IntPtr class_ref;

		public static IAnalytics GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAnalytics> (handle, transfer);
		}

		/// <summary>
		/// Returns the handle unchanged so it can be passed straight into the base constructor; on
		/// mismatch the message names the object's real Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.Analytics"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a non-zero reference and then zeroing it keeps repeated Dispose calls
			// from freeing the global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnalyticsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Uses the object's runtime class rather than java_class_ref, so method IDs are looked
			// up on the class the object actually has.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAnalyticsInvoker); }
		}

		/// <summary>
		/// Static, so a single callback delegate serves all instances; it stays null until
		/// GetGetDefaultTrackerHandler is first called.
		/// </summary>
		static Delegate cb_getDefaultTracker;

		static Delegate GetGetDefaultTrackerHandler ()
		{
			if (cb_getDefaultTracker == null)
				cb_getDefaultTracker = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultTracker);
			return cb_getDefaultTracker;
		}

		static IntPtr n_GetDefaultTracker (IntPtr jnienv, IntPtr native__this)
		{
			IAnalytics __this = global::Java.Lang.Object.GetObject<IAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the managed tracker's Java peer as
			// the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.DefaultTracker);
		}

		static Delegate cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;

		static Delegate GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		/// <summary>
		/// Both handles belong to the Java caller, so DoNotTransfer is used for the Analytics peer
		/// and for the tracker argument.
		/// </summary>
		static void n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
		{
			IAnalytics __this = global::Java.Lang.Object.GetObject<IAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			ITracker tracker = global::Java.Lang.Object.GetObject<ITracker> (native_tracker, JniHandleOwnership.DoNotTransfer);
			__this.DefaultTracker = tracker;
		}

		/// <summary>
		/// Zero until the matching accessor first runs; the getter and setter each cache their own
		/// ID.
		/// </summary>
		IntPtr id_getDefaultTracker;
		IntPtr id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;

		public ITracker DefaultTracker {
			get {
				if (id_getDefaultTracker == IntPtr.Zero)
					id_getDefaultTracker = JNIEnv.GetMethodID (class_ref, "getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// new wrapper, so this code does not delete it.
				return global::Java.Lang.Object.GetObject<ITracker> (JNIEnv.CallObjectMethod (Handle, id_getDefaultTracker), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
					id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
				JValue[] __args = new JValue [1];
				// The tracker is passed as a Java object reference through JValue, matching the
				// one-argument "(L...Tracker;)V" signature.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_, __args);
			}
		}

		static Delegate cb_debugEnabled;

		static Delegate GetDebugEnabledHandler ()
		{
			if (cb_debugEnabled == null)
				cb_debugEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DebugEnabled);
			return cb_debugEnabled;
		}

		/// <summary>
		/// Returns the managed result directly as the JNI boolean.
		/// </summary>
		static bool n_DebugEnabled (IntPtr jnienv, IntPtr native__this)
		{
			IAnalytics __this = global::Java.Lang.Object.GetObject<IAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DebugEnabled ();
		}

		IntPtr id_debugEnabled;

		public bool DebugEnabled ()
		{
			if (id_debugEnabled == IntPtr.Zero)
				id_debugEnabled = JNIEnv.GetMethodID (class_ref, "debugEnabled", "()Z");
			// "()Z" is a no-argument method returning a boolean, read with CallBooleanMethod.
			return JNIEnv.CallBooleanMethod (Handle, id_debugEnabled);
		}

		static Delegate cb_getTracker_Ljava_lang_String_;

		static Delegate GetGetTracker_Ljava_lang_String_Handler ()
		{
			if (cb_getTracker_Ljava_lang_String_ == null)
				cb_getTracker_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTracker_Ljava_lang_String_);
			return cb_getTracker_Ljava_lang_String_;
		}

		static IntPtr n_GetTracker_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackingId)
		{
			IAnalytics __this = global::Java.Lang.Object.GetObject<IAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking ownership of the
			// caller's handle.
			string trackingId = JNIEnv.GetString (native_trackingId, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTracker (trackingId));
			return __ret;
		}

		IntPtr id_getTracker_Ljava_lang_String_;

		public ITracker GetTracker (string trackingId)
		{
			if (id_getTracker_Ljava_lang_String_ == IntPtr.Zero)
				id_getTracker_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;");
			// The Java string is a local reference created here; it has to live until the call
			// returns and is deleted right after.
			IntPtr native_trackingId = JNIEnv.NewString (trackingId);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_trackingId);
			// The returned tracker's local reference is owned by the wrapper through
			// TransferLocalRef, unlike native_trackingId, which is freed manually.
			ITracker __ret = global::Java.Lang.Object.GetObject<ITracker> (JNIEnv.CallObjectMethod (Handle, id_getTracker_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_trackingId);
			return __ret;
		}

		static Delegate cb_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_;

		static Delegate GetRequestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_Handler ()
		{
			if (cb_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ == null)
				cb_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_);
			return cb_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_;
		}

		static void n_RequestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			IAnalytics __this = global::Java.Lang.Object.GetObject<IAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			IAnalyticsAppOptOutCallback callback = global::Java.Lang.Object.GetObject<IAnalyticsAppOptOutCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped as IAnalyticsAppOptOutCallback, so a Java-side
			// callback reaches managed code through its own invoker or peer.
			__this.RequestAppOptOut (callback);
		}

		IntPtr id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_;

		public void RequestAppOptOut (IAnalyticsAppOptOutCallback callback)
		{
			if (id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ == IntPtr.Zero)
				id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ = JNIEnv.GetMethodID (class_ref, "requestAppOptOut", "(Lcom/google/analytics/tracking/android/Analytics$AppOptOutCallback;)V");
			JValue[] __args = new JValue [1];
			// The managed callback goes to Java as an object reference; its reportAppOptOut is the
			// method the callback interface binds.
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod (Handle, id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_, __args);
		}

		static Delegate cb_setAppOptOut_Z;

		static Delegate GetSetAppOptOut_ZHandler ()
		{
			if (cb_setAppOptOut_Z == null)
				cb_setAppOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAppOptOut_Z);
			return cb_setAppOptOut_Z;
		}

		static void n_SetAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool optOut)
		{
			IAnalytics __this = global::Java.Lang.Object.GetObject<IAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAppOptOut (optOut);
		}

		IntPtr id_setAppOptOut_Z;

		/// <summary>
		/// Same pattern as SetDebug: cache the "(Z)V" method ID, then pass one boolean.
		/// </summary>
		public void SetAppOptOut (bool optOut)
		{
			if (id_setAppOptOut_Z == IntPtr.Zero)
				id_setAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "setAppOptOut", "(Z)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (optOut);
			JNIEnv.CallVoidMethod (Handle, id_setAppOptOut_Z, __args);
		}

		static Delegate cb_setDebug_Z;

		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebug_Z);
			return cb_setDebug_Z;
		}

		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool debug)
		{
			IAnalytics __this = global::Java.Lang.Object.GetObject<IAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebug (debug);
		}

		IntPtr id_setDebug_Z;

		/// <summary>
		/// Passes the flag unchanged through one JValue; DebugEnabled reads state back through the
		/// separate "()Z" method.
		/// </summary>
		public void SetDebug (bool debug)
		{
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetMethodID (class_ref, "setDebug", "(Z)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (debug);
			JNIEnv.CallVoidMethod (Handle, id_setDebug_Z, __args);
		}
	}
}
