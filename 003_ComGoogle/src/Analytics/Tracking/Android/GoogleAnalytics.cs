/*
 * Exposes the Java class com.google.analytics.tracking.android.GoogleAnalytics to .NET over JNI,
 * with calls going in both directions. Each Java method has a static method ID, looked up on first
 * use through class_ref, and a public virtual member that calls Java on the object's Handle. For
 * methods Java may call back into, a Get…Handler method lazily builds a delegate around a static
 * n_ method. That n_ method finds the managed wrapper for the raw handle and invokes the virtual
 * member, so a managed override runs. GetInstance is the static entry point that returns a wrapper
 * for the Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GoogleAnalytics", DoNotGenerateAcw=true)]
	public class GoogleAnalytics : global::Java.Lang.Object, IAnalytics, ITrackerHandler {

		/// <summary>
		/// Cached JNI class reference, IntPtr.Zero until class_ref is first read; it is passed by
		/// ref so FindClass can store the handle and later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleAnalytics", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java class and managed type where these
		/// bindings start; every instance call below compares GetType() with ThresholdType to
		/// choose its dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GoogleAnalytics); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over
		/// javaReference. GetObject reaches this when it must build a wrapper, for example from
		/// GetInstance with TransferLocalRef.
		/// </summary>
		protected GoogleAnalytics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for the Java-to-managed path of getDefaultTracker, created on the first handler
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_getDefaultTracker;
		/// <summary>
		/// The Register attribute on DefaultTracker's getter names this method, so the runtime can
		/// fetch the delegate when binding native methods for a subclass.
		/// </summary>
		static Delegate GetGetDefaultTrackerHandler ()
		{
			if (cb_getDefaultTracker == null)
				cb_getDefaultTracker = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultTracker);
			return cb_getDefaultTracker;
		}

		/// <summary>
		/// Entered from Java with borrowed handles, hence DoNotTransfer; the managed result is
		/// turned into a new local reference, which is what Java receives as the return value.
		/// </summary>
		static IntPtr n_GetDefaultTracker (IntPtr jnienv, IntPtr native__this)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DefaultTracker);
		}

		/// <summary>
		/// Setter-side counterpart of cb_getDefaultTracker, filled on first request.
		/// </summary>
		static Delegate cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static Delegate GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		/// <summary>
		/// Both handles still belong to the Java caller; the assignment goes through the virtual
		/// setter so a managed override receives it.
		/// </summary>
		static void n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Google.Analytics.Tracking.Android.ITracker tracker = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ITracker> (native_tracker, JniHandleOwnership.DoNotTransfer);
			__this.DefaultTracker = tracker;
		}

		/// <summary>
		/// Getter and setter are separate Java methods, so each keeps its own method ID;
		/// IntPtr.Zero means not yet looked up.
		/// </summary>
		static IntPtr id_getDefaultTracker;
		static IntPtr id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		/// <summary>
		/// The property maps onto the Java pair getDefaultTracker/setDefaultTracker rather than a
		/// field.
		/// </summary>
		public virtual unsafe global::Com.Google.Analytics.Tracking.Android.ITracker DefaultTracker {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getDefaultTracker' and count(parameter)=0]"
			[Register ("getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "GetGetDefaultTrackerHandler")]
			get {
				// GetMethodID runs only on the first access; the signature string must match the
				// Java method exactly or the lookup fails.
				if (id_getDefaultTracker == IntPtr.Zero)
					id_getDefaultTracker = JNIEnv.GetMethodID (class_ref, "getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;");
				// An exact GoogleAnalytics instance gets a normal virtual call so Java dispatches.
				// A managed subclass gets a nonvirtual call pinned to ThresholdClass, so its base
				// call runs Java's implementation and does not dispatch back into its own
				// override. TransferLocalRef gives the returned local reference to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ITracker> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultTracker), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ITracker> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getDefaultTracker), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setDefaultTracker' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Tracker']]"
			[Register ("setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler")]
			set {
				if (id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
					id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
				// value is passed as its existing handle inside a JValue; no local reference is
				// created here, so nothing is deleted afterwards, unlike GetTracker and SendHit.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (value));
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed closeTracker path.
		/// </summary>
		static Delegate cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static Delegate GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		/// <summary>
		/// Resolves both wrappers without taking ownership, then calls the virtual CloseTracker so
		/// an override handles the close.
		/// </summary>
		static void n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Google.Analytics.Tracking.Android.ITracker tracker = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ITracker> (native_tracker, JniHandleOwnership.DoNotTransfer);
			__this.CloseTracker (tracker);
		}

		static IntPtr id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='closeTracker' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Tracker']]"
		[Register ("closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler")]
		public virtual unsafe void CloseTracker (global::Com.Google.Analytics.Tracking.Android.ITracker tracker)
		{
			// Same lazy ID lookup as the other members; the cached ID is shared by every instance.
			if (id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
				id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (tracker));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (tracker));
		}

		/// <summary>
		/// Delegate cache for debugEnabled callbacks from Java.
		/// </summary>
		static Delegate cb_debugEnabled;
		static Delegate GetDebugEnabledHandler ()
		{
			if (cb_debugEnabled == null)
				cb_debugEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DebugEnabled);
			return cb_debugEnabled;
		}

		/// <summary>
		/// The managed bool is returned straight to Java as the JNI boolean result.
		/// </summary>
		static bool n_DebugEnabled (IntPtr jnienv, IntPtr native__this)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DebugEnabled ();
		}

		static IntPtr id_debugEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='debugEnabled' and count(parameter)=0]"
		[Register ("debugEnabled", "()Z", "GetDebugEnabledHandler")]
		public virtual unsafe bool DebugEnabled ()
		{
			if (id_debugEnabled == IntPtr.Zero)
				id_debugEnabled = JNIEnv.GetMethodID (class_ref, "debugEnabled", "()Z");
			// The exact-type check picks virtual or nonvirtual dispatch, as elsewhere.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_debugEnabled);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_debugEnabled);
		}

		/// <summary>
		/// GetInstance has no delegate or n_ method because a static method cannot be overridden,
		/// so Java never needs to call into managed code for it; its Register entry names no
		/// connector.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/google/analytics/tracking/android/GoogleAnalytics;", "")]
		public static unsafe global::Com.Google.Analytics.Tracking.Android.GoogleAnalytics GetInstance (global::Android.Content.Context p0)
		{
			// getInstance is static, so the ID comes from GetStaticMethodID, and the call is made
			// on class_ref rather than on an instance Handle.
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/google/analytics/tracking/android/GoogleAnalytics;");
			// p0 goes in as its handle. The returned local reference is owned by the wrapper
			// GetObject produces, so it is not deleted here.
			global::Com.Google.Analytics.Tracking.Android.GoogleAnalytics __ret = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed getTracker path.
		/// </summary>
		static Delegate cb_getTracker_Ljava_lang_String_;
		static Delegate GetGetTracker_Ljava_lang_String_Handler ()
		{
			if (cb_getTracker_Ljava_lang_String_ == null)
				cb_getTracker_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTracker_Ljava_lang_String_);
			return cb_getTracker_Ljava_lang_String_;
		}

		/// <summary>
		/// The tracking ID arrives as a Java string reference owned by the caller; it is read into
		/// a .NET string without taking over that reference.
		/// </summary>
		static IntPtr n_GetTracker_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackingId)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			string trackingId = JNIEnv.GetString (native_trackingId, JniHandleOwnership.DoNotTransfer);
			// The managed tracker becomes a new local reference that Java takes as the return
			// value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTracker (trackingId));
			return __ret;
		}

		static IntPtr id_getTracker_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getTracker' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;", "GetGetTracker_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Google.Analytics.Tracking.Android.ITracker GetTracker (string trackingId)
		{
			// Only the ID lookup is cached; the string below is created again on every call.
			if (id_getTracker_Ljava_lang_String_ == IntPtr.Zero)
				id_getTracker_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;");
			// Makes a Java copy of trackingId as a local reference that this method owns and must
			// release after the call.
			IntPtr native_trackingId = JNIEnv.NewString (trackingId);
			global::Com.Google.Analytics.Tracking.Android.ITracker __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ITracker> (JNIEnv.CallObjectMethod  (Handle, id_getTracker_Ljava_lang_String_, new JValue (native_trackingId)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ITracker> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getTracker_Ljava_lang_String_, new JValue (native_trackingId)), JniHandleOwnership.TransferLocalRef);
			// Deleted only after the Java call returns, since Java reads the string during the
			// call; without this, each call would leave a local reference behind in the current
			// JNI frame.
			JNIEnv.DeleteLocalRef (native_trackingId);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for requestAppOptOut calls coming from Java.
		/// </summary>
		static Delegate cb_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_;
		static Delegate GetRequestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_Handler ()
		{
			if (cb_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ == null)
				cb_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_);
			return cb_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_;
		}

		/// <summary>
		/// The callback handle is wrapped as IAnalyticsAppOptOutCallback without ownership, so the
		/// Java caller keeps its reference.
		/// </summary>
		static void n_RequestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Google.Analytics.Tracking.Android.IAnalyticsAppOptOutCallback _callback = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.IAnalyticsAppOptOutCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.RequestAppOptOut (_callback);
		}

		static IntPtr id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='requestAppOptOut' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Analytics.AppOptOutCallback']]"
		[Register ("requestAppOptOut", "(Lcom/google/analytics/tracking/android/Analytics$AppOptOutCallback;)V", "GetRequestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_Handler")]
		public virtual unsafe void RequestAppOptOut (global::Com.Google.Analytics.Tracking.Android.IAnalyticsAppOptOutCallback callback)
		{
			// callback is passed as its own handle, so there is no temporary reference to release
			// afterwards.
			if (id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ == IntPtr.Zero)
				id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_ = JNIEnv.GetMethodID (class_ref, "requestAppOptOut", "(Lcom/google/analytics/tracking/android/Analytics$AppOptOutCallback;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_, new JValue (callback));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_requestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_, new JValue (callback));
		}

		/// <summary>
		/// Delegate cache for sendHit calls from Java.
		/// </summary>
		static Delegate cb_sendHit_Ljava_util_Map_;
		static Delegate GetSendHit_Ljava_util_Map_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_ == null)
				cb_sendHit_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_);
			return cb_sendHit_Ljava_util_Map_;
		}

		/// <summary>
		/// The Java map arrives as a borrowed reference and is exposed to the managed override as
		/// IDictionary&lt;string, string&gt; through JavaDictionary.
		/// </summary>
		static void n_SendHit_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0);
		}

		static IntPtr id_sendHit_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='sendHit' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("sendHit", "(Ljava/util/Map;)V", "GetSendHit_Ljava_util_Map_Handler")]
		public virtual unsafe void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_sendHit_Ljava_util_Map_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;)V");
			// ToLocalJniHandle yields a local reference to a java.util.Map for p0. This method
			// owns that reference and deletes it once the Java call has returned.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendHit_Ljava_util_Map_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendHit_Ljava_util_Map_, new JValue (native_p0));
			// Runs after both dispatch branches, so the Map reference is released whichever path
			// was taken.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for setAppOptOut calls from Java.
		/// </summary>
		static Delegate cb_setAppOptOut_Z;
		static Delegate GetSetAppOptOut_ZHandler ()
		{
			if (cb_setAppOptOut_Z == null)
				cb_setAppOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAppOptOut_Z);
			return cb_setAppOptOut_Z;
		}

		/// <summary>
		/// The JNI boolean arrives as a plain bool, so no handle conversion is needed for the
		/// argument.
		/// </summary>
		static void n_SetAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool optOut)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAppOptOut (optOut);
		}

		static IntPtr id_setAppOptOut_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setAppOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAppOptOut", "(Z)V", "GetSetAppOptOut_ZHandler")]
		public virtual unsafe void SetAppOptOut (bool optOut)
		{
			// The flag is passed by value in a JValue, with no reference to create or delete.
			if (id_setAppOptOut_Z == IntPtr.Zero)
				id_setAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "setAppOptOut", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppOptOut_Z, new JValue (optOut));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppOptOut_Z, new JValue (optOut));
		}

		/// <summary>
		/// Delegate cache for setDebug calls from Java.
		/// </summary>
		static Delegate cb_setDebug_Z;
		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebug_Z);
			return cb_setDebug_Z;
		}

		/// <summary>
		/// Forwards the Java flag to the virtual SetDebug so an override sees it; DebugEnabled
		/// reads the state back through Java.
		/// </summary>
		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool debug)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GoogleAnalytics> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebug (debug);
		}

		static IntPtr id_setDebug_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
		public virtual unsafe void SetDebug (bool debug)
		{
			// Same lazy ID lookup and exact-type dispatch as SetAppOptOut; only the Java method
			// name differs.
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetMethodID (class_ref, "setDebug", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDebug_Z, new JValue (debug));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setDebug_Z, new JValue (debug));
		}

	}
}
