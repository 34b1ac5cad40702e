/*
 * Wraps a Java tracker object behind the managed ITracker interface so that C# code can call its
 * getters, setters and tracking methods through JNI. The constructor checks the handle against the
 * Java class and then keeps a global reference to the object's runtime class. On first use, each
 * managed member looks up its JNI method ID on that class and caches it in a per-instance field.
 * It then converts its arguments to JNI values, makes the call and releases the local references
 * it created. Calls in the other direction reach the static n_ methods, which find the managed
 * ITracker for the incoming handle and forward to it; each Get...Handler method builds and caches
 * the delegate for one of those callbacks.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android
{
	/// <summary>
	/// Ties this wrapper to the Java class named in the attribute. DoNotGenerateAcw stops the build
	/// from emitting a Java-side wrapper for it, and the only constructor takes an existing handle,
	/// so instances always wrap Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/Tracker", DoNotGenerateAcw=true)]
	internal class ITrackerInvoker : global::Java.Lang.Object, global::Com.Google.Analytics.Tracking.Android.ITracker {
		/// <summary>
		/// Resolved once, when the type is first initialized, and shared by all instances. It is
		/// read only by Validate to test incoming handles; method lookups use the per-instance
		/// class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker");

		/// <summary>
		/// Cached JNI method IDs, one per bound Java method, each starting at IntPtr.Zero and
		/// filled by the first call of its member. The suffix records the parameter descriptor, so
		/// overloads get separate fields: _Ljava_lang_String_Z stands for (String, boolean) and _D
		/// for a single double. These are instance fields, so every wrapper repeats each lookup
		/// once.
		/// </summary>
		IntPtr id_getAppId;
		IntPtr id_setAppId_Ljava_lang_String_;
		IntPtr id_getAppInstallerId;
		IntPtr id_setAppInstallerId_Ljava_lang_String_;
		IntPtr id_getExceptionParser;
		IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		IntPtr id_getSampleRate;
		IntPtr id_setSampleRate_D;
		IntPtr id_getTrackingId;
		IntPtr id_getUseSecure;
		IntPtr id_setUseSecure_Z;
		IntPtr id_anonymizeIpEnabled;
		IntPtr id_close;
		IntPtr id_constructException_Ljava_lang_String_Z;
		IntPtr id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		IntPtr id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		IntPtr id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		IntPtr id_get_Ljava_lang_String_;
		IntPtr id_send_Ljava_lang_String_Ljava_util_Map_;
		IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_setAnonymizeIp_Z;
		IntPtr id_setAppName_Ljava_lang_String_;
		IntPtr id_setAppScreen_Ljava_lang_String_;
		IntPtr id_setAppVersion_Ljava_lang_String_;
		IntPtr id_setCampaign_Ljava_lang_String_;
		IntPtr id_setReferrer_Ljava_lang_String_;
		IntPtr id_setStartSession_Z;
		IntPtr id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		IntPtr id_trackException_Ljava_lang_String_Z;
		IntPtr id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		IntPtr id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		IntPtr id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		IntPtr id_trackView;
		IntPtr id_trackView_Ljava_lang_String_;

		/// <summary>
		/// Returns the managed ITracker for a raw handle. The Java.Lang.Object runtime either
		/// reuses an existing peer or creates one, and transfer says whether the caller's reference
		/// is handed over with it.
		/// </summary>
		public static global::Com.Google.Analytics.Tracking.Android.ITracker GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle that is not an instance of the
		/// tracker class fails with InvalidCastException before any wrapper state exists. The
		/// message names the handle's actual Java class next to the expected one, which makes a
		/// wrong cast easy to spot in logs.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.Tracker"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference taken in the constructor and zeroes the field, so a
		/// second Dispose skips the delete instead of freeing the same reference twice. The base
		/// object is disposed last, after the class reference is gone.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already checked the handle by the time this body runs. GetObjectClass
		/// yields a local reference valid only in the current JNI frame, so it is promoted to a
		/// global reference that lives as long as the wrapper, and the local one is released at
		/// once.
		/// </summary>
		public ITrackerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var lref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which can be narrower than
		/// the tracker class itself. Every GetMethodID call below resolves against it, and Dispose
		/// releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hands the wrapped object's runtime class, not the static tracker class, to the
		/// Java.Lang.Object base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Names this invoker as the managed type paired with that class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ITrackerInvoker); }
		}

		/// <summary>
		/// Each cb_ field holds the delegate for one Java-to-managed callback. The matching
		/// Get...Handler method creates it on demand, and because the field is static, all
		/// instances share it afterwards.
		/// </summary>
		static Delegate cb_getAppId;
#pragma warning disable 0169
		/// <summary>
		/// The first request wraps n_GetAppId through JNINativeWrapper.CreateDelegate, and later
		/// requests return the same delegate. The Func type fixes the native shape: JNI environment
		/// pointer, Java this handle, and an object handle as the result.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Runs when Java calls getAppId on a managed implementation. The this handle belongs to
		/// the Java caller, hence DoNotTransfer. The managed string becomes a new Java string whose
		/// local reference is returned for Java to own.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppId);
		}
#pragma warning restore 0169

		static Delegate cb_setAppId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into a managed string without taking the caller's
		/// reference, then assigns it through the managed AppId setter.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appId)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appId = JNIEnv.GetString (native_appId, JniHandleOwnership.DoNotTransfer);
			__this.AppId = appId;
		}
#pragma warning restore 0169

		public string AppId {
			get {
				// The first read looks up getAppId with descriptor ()Ljava/lang/String;, meaning
				// no parameters and a String result, and caches the ID; later reads skip the
				// lookup.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference. TransferLocalRef gives it to
				// GetString, which takes over releasing it after copying the text, so repeated
				// reads do not pile up references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				// The temporary Java string must stay alive through the call and is deleted right
				// after it. Deleting it any earlier would hand setAppId a stale reference.
				IntPtr native_appId = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setAppId_Ljava_lang_String_, new JValue (native_appId));
				JNIEnv.DeleteLocalRef (native_appId);
			}
		}

		static Delegate cb_getAppInstallerId;
#pragma warning disable 0169
		static Delegate GetGetAppInstallerIdHandler ()
		{
			if (cb_getAppInstallerId == null)
				cb_getAppInstallerId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppInstallerId);
			return cb_getAppInstallerId;
		}

		/// <summary>
		/// Same shape as n_GetAppId, but it reads the managed AppInstallerId and returns it as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetAppInstallerId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppInstallerId);
		}
#pragma warning restore 0169

		static Delegate cb_setAppInstallerId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppInstallerId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppInstallerId_Ljava_lang_String_ == null)
				cb_setAppInstallerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppInstallerId_Ljava_lang_String_);
			return cb_setAppInstallerId_Ljava_lang_String_;
		}

		static void n_SetAppInstallerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appInstallerId)
		{
			// Wraps the caller's handle without ownership, so the Java side still frees the string
			// it passed in.
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appInstallerId = JNIEnv.GetString (native_appInstallerId, JniHandleOwnership.DoNotTransfer);
			__this.AppInstallerId = appInstallerId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Mirrors AppId: a lazy lookup of getAppInstallerId and setAppInstallerId, String in and
		/// out, with the setter freeing its temporary Java string after the call.
		/// </summary>
		public string AppInstallerId {
			get {
				if (id_getAppInstallerId == IntPtr.Zero)
					id_getAppInstallerId = JNIEnv.GetMethodID (class_ref, "getAppInstallerId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAppInstallerId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppInstallerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppInstallerId", "(Ljava/lang/String;)V");
				IntPtr native_appInstallerId = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_appInstallerId));
				JNIEnv.DeleteLocalRef (native_appInstallerId);
			}
		}

		static Delegate cb_getExceptionParser;
#pragma warning disable 0169
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed parser into a fresh local reference that the Java
			// caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}
#pragma warning restore 0169

		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
#pragma warning disable 0169
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exceptionParser)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			// The parser argument is wrapped as IExceptionParser with DoNotTransfer, since the
			// reference still belongs to the Java caller.
			global::Com.Google.Analytics.Tracking.Android.IExceptionParser exceptionParser = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (native_exceptionParser, JniHandleOwnership.DoNotTransfer);
			__this.ExceptionParser = exceptionParser;
		}
#pragma warning restore 0169

		public global::Com.Google.Analytics.Tracking.Android.IExceptionParser ExceptionParser {
			get {
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");
				// The returned local reference goes to GetObject with TransferLocalRef. GetObject
				// either reuses the managed peer of that Java object or wraps it, and takes over
				// the reference in both cases.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallObjectMethod  (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");
				// The parser is placed into a JValue as an object without a new local reference
				// being created. Unlike the string setters, there is nothing to delete afterwards.
				JNIEnv.CallVoidMethod (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
			}
		}

		static Delegate cb_getSampleRate;
#pragma warning disable 0169
		static Delegate GetGetSampleRateHandler ()
		{
			if (cb_getSampleRate == null)
				cb_getSampleRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetSampleRate);
			return cb_getSampleRate;
		}

		/// <summary>
		/// Doubles cross JNI by value, so neither direction needs any handle conversion.
		/// </summary>
		static double n_GetSampleRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleRate;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleRate_D;
#pragma warning disable 0169
		static Delegate GetSetSampleRate_DHandler ()
		{
			if (cb_setSampleRate_D == null)
				cb_setSampleRate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetSampleRate_D);
			return cb_setSampleRate_D;
		}

		static void n_SetSampleRate_D (IntPtr jnienv, IntPtr native__this, double sampleRate)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleRate = sampleRate;
		}
#pragma warning restore 0169

		public double SampleRate {
			get {
				if (id_getSampleRate == IntPtr.Zero)
					id_getSampleRate = JNIEnv.GetMethodID (class_ref, "getSampleRate", "()D");
				// Descriptor ()D means no parameters and a double result, which CallDoubleMethod
				// returns directly.
				return JNIEnv.CallDoubleMethod  (Handle, id_getSampleRate);
			}
			set {
				if (id_setSampleRate_D == IntPtr.Zero)
					id_setSampleRate_D = JNIEnv.GetMethodID (class_ref, "setSampleRate", "(D)V");
				// (D)V takes one double and returns nothing; the value is stored in a JValue with
				// no reference to release.
				JNIEnv.CallVoidMethod (Handle, id_setSampleRate_D, new JValue (value));
			}
		}

		static Delegate cb_getTrackingId;
#pragma warning disable 0169
		static Delegate GetGetTrackingIdHandler ()
		{
			if (cb_getTrackingId == null)
				cb_getTrackingId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackingId);
			return cb_getTrackingId;
		}

		static IntPtr n_GetTrackingId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			// TrackingId has only a getter callback here; this class binds no setTrackingId,
			// either inbound or outbound.
			return JNIEnv.NewString (__this.TrackingId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only property. It resolves getTrackingId lazily and copies the returned string,
		/// releasing the local reference through TransferLocalRef.
		/// </summary>
		public string TrackingId {
			get {
				if (id_getTrackingId == IntPtr.Zero)
					id_getTrackingId = JNIEnv.GetMethodID (class_ref, "getTrackingId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUseSecure;
#pragma warning disable 0169
		static Delegate GetGetUseSecureHandler ()
		{
			if (cb_getUseSecure == null)
				cb_getUseSecure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetUseSecure);
			return cb_getUseSecure;
		}

		/// <summary>
		/// Booleans pass by value like doubles; Z in the descriptors is the JNI code for boolean.
		/// </summary>
		static bool n_GetUseSecure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseSecure;
		}
#pragma warning restore 0169

		static Delegate cb_setUseSecure_Z;
#pragma warning disable 0169
		static Delegate GetSetUseSecure_ZHandler ()
		{
			if (cb_setUseSecure_Z == null)
				cb_setUseSecure_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseSecure_Z);
			return cb_setUseSecure_Z;
		}

		static void n_SetUseSecure_Z (IntPtr jnienv, IntPtr native__this, bool useSecure)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseSecure = useSecure;
		}
#pragma warning restore 0169

		public bool UseSecure {
			get {
				if (id_getUseSecure == IntPtr.Zero)
					id_getUseSecure = JNIEnv.GetMethodID (class_ref, "getUseSecure", "()Z");
				// ()Z takes nothing and returns a boolean, read straight from CallBooleanMethod.
				return JNIEnv.CallBooleanMethod  (Handle, id_getUseSecure);
			}
			set {
				if (id_setUseSecure_Z == IntPtr.Zero)
					id_setUseSecure_Z = JNIEnv.GetMethodID (class_ref, "setUseSecure", "(Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setUseSecure_Z, new JValue (value));
			}
		}

		static Delegate cb_anonymizeIpEnabled;
#pragma warning disable 0169
		static Delegate GetAnonymizeIpEnabledHandler ()
		{
			if (cb_anonymizeIpEnabled == null)
				cb_anonymizeIpEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AnonymizeIpEnabled);
			return cb_anonymizeIpEnabled;
		}

		static bool n_AnonymizeIpEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnonymizeIpEnabled ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Query half of the anonymize-IP setting, bound as a method because the Java name is not a
		/// get-prefixed accessor. SetAnonymizeIp is the matching write half.
		/// </summary>
		public bool AnonymizeIpEnabled ()
		{
			if (id_anonymizeIpEnabled == IntPtr.Zero)
				id_anonymizeIpEnabled = JNIEnv.GetMethodID (class_ref, "anonymizeIpEnabled", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_anonymizeIpEnabled);
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards close to the Java tracker with no arguments and no result. It neither disposes
		/// this wrapper nor releases class_ref; only Dispose does that.
		/// </summary>
		public void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_close);
		}

		static Delegate cb_constructException_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetConstructException_Ljava_lang_String_ZHandler ()
		{
			if (cb_constructException_Ljava_lang_String_Z == null)
				cb_constructException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructException_Ljava_lang_String_Z);
			return cb_constructException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Builds the result on the managed side. JavaDictionary.ToLocalJniHandle turns the managed
		/// dictionary into a new Java map, and that local reference is handed back for Java to own.
		/// </summary>
		static IntPtr n_ConstructException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_exceptionDescription, bool fatal)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string exceptionDescription = JNIEnv.GetString (native_exceptionDescription, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructException (exceptionDescription, fatal));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls constructException(String, boolean) and exposes the returned java.util.Map as
		/// IDictionary&lt;string, string&gt;.
		/// </summary>
		public global::System.Collections.Generic.IDictionary<string, string> ConstructException (string exceptionDescription, bool fatal)
		{
			if (id_constructException_Ljava_lang_String_Z == IntPtr.Zero)
				id_constructException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "constructException", "(Ljava/lang/String;Z)Ljava/util/Map;");
			IntPtr native_exceptionDescription = JNIEnv.NewString (exceptionDescription);
			// FromJniHandle with TransferLocalRef takes ownership of the returned map reference,
			// so only the description string needs deleting afterwards.
			global::System.Collections.Generic.IDictionary<string, string> __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructException_Ljava_lang_String_Z, new JValue (native_exceptionDescription), new JValue (fatal)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_exceptionDescription);
			return __ret;
		}

		static Delegate cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
#pragma warning disable 0169
		static Delegate GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		static IntPtr n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_threadName, IntPtr native_exception, bool fatal)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string threadName = JNIEnv.GetString (native_threadName, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_exception, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructRawException (threadName, exception, fatal));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like ConstructException but also passes a Throwable. The exception goes straight
		/// into a JValue as an object, so the thread-name string is the only temporary to free.
		/// </summary>
		public global::System.Collections.Generic.IDictionary<string, string> ConstructRawException (string threadName, global::Java.Lang.Throwable exception, bool fatal)
		{
			if (id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;");
			IntPtr native_threadName = JNIEnv.NewString (threadName);
			global::System.Collections.Generic.IDictionary<string, string> __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_threadName), new JValue (exception), new JValue (fatal)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_threadName);
			return __ret;
		}

		static Delegate cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The long interval arrives by value in the J slot of the descriptor, between the category
		/// and name handles. Each string handle is copied with DoNotTransfer before the call is
		/// forwarded.
		/// </summary>
		static IntPtr n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, long intervalInMilliseconds, IntPtr native_name, IntPtr native_label)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTiming (category, intervalInMilliseconds, name, label));
			return __ret;
		}
#pragma warning restore 0169

		public global::System.Collections.Generic.IDictionary<string, string> ConstructTiming (string category, long intervalInMilliseconds, string name, string label)
		{
			if (id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			// Three temporary Java strings are created before the call and each is deleted after
			// it; the interval needs no conversion.
			IntPtr native_category = JNIEnv.NewString (category);
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_label = JNIEnv.NewString (label);
			// For example, a category, an interval of 250, a name and a label become four JValues
			// in descriptor order. The dictionary wrapper then owns the map that comes back.
			global::System.Collections.Generic.IDictionary<string, string> __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_category), new JValue (intervalInMilliseconds), new JValue (native_name), new JValue (native_label)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_category);
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_label);
			return __ret;
		}

		static Delegate cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
#pragma warning disable 0169
		static Delegate GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		static IntPtr n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trans)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction trans = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_trans, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTransaction (trans));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Creates no temporary references: the Transaction goes into a JValue as an object, and
		/// FromJniHandle takes over the returned map reference.
		/// </summary>
		public global::System.Collections.Generic.IDictionary<string, string> ConstructTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction trans)
		{
			if (id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;");
			global::System.Collections.Generic.IDictionary<string, string> __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (trans)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// Copies the managed result into a new Java string and returns its local reference to
			// Java.
			IntPtr __ret = JNIEnv.NewString (__this.Get (key));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads one value by key from the Java tracker. The key string is a temporary deleted
		/// after the call, while GetString releases the result reference through TransferLocalRef.
		/// </summary>
		public string Get (string key)
		{
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_key = JNIEnv.NewString (key);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_Ljava_lang_String_, new JValue (native_key)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		static Delegate cb_send_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSend_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_send_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Send_Ljava_lang_String_Ljava_util_Map_);
			return cb_send_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// p0 and p1 keep the generic names of the Java parameters. The incoming map is wrapped
		/// with DoNotTransfer, so the Java caller keeps its reference.
		/// </summary>
		static void n_Send_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Send (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a string and a map to the Java tracker's send method, which returns nothing.
		/// </summary>
		public void Send (string p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			if (id_send_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_send_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// ToLocalJniHandle builds a Java map from the managed dictionary. Its local reference
			// is created here, like the string's, so both are deleted once the call returns.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			JNIEnv.CallVoidMethod (Handle, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies both Java strings into managed strings without taking ownership, then passes them
		/// to the managed Set.
		/// </summary>
		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Set (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Stores a key/value pair on the Java tracker. Both arguments become temporary Java
		/// strings that are released after the call.
		/// </summary>
		public void Set (string key, string value)
		{
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			JNIEnv.CallVoidMethod (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_key), new JValue (native_value));
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		static Delegate cb_setAnonymizeIp_Z;
#pragma warning disable 0169
		static Delegate GetSetAnonymizeIp_ZHandler ()
		{
			if (cb_setAnonymizeIp_Z == null)
				cb_setAnonymizeIp_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnonymizeIp_Z);
			return cb_setAnonymizeIp_Z;
		}

		/// <summary>
		/// The boolean arrives by value and is forwarded unchanged to the managed SetAnonymizeIp.
		/// </summary>
		static void n_SetAnonymizeIp_Z (IntPtr jnienv, IntPtr native__this, bool anonymizeIp)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnonymizeIp (anonymizeIp);
		}
#pragma warning restore 0169

		/// <summary>
		/// Write half of the anonymize-IP setting that AnonymizeIpEnabled reads; the boolean goes
		/// by value through descriptor (Z)V.
		/// </summary>
		public void SetAnonymizeIp (bool anonymizeIp)
		{
			if (id_setAnonymizeIp_Z == IntPtr.Zero)
				id_setAnonymizeIp_Z = JNIEnv.GetMethodID (class_ref, "setAnonymizeIp", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setAnonymizeIp_Z, new JValue (anonymizeIp));
		}

		static Delegate cb_setAppName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppName_Ljava_lang_String_Handler ()
		{
			if (cb_setAppName_Ljava_lang_String_ == null)
				cb_setAppName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppName_Ljava_lang_String_);
			return cb_setAppName_Ljava_lang_String_;
		}

		static void n_SetAppName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appName)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appName = JNIEnv.GetString (native_appName, JniHandleOwnership.DoNotTransfer);
			__this.SetAppName (appName);
		}
#pragma warning restore 0169

		/// <summary>
		/// SetAppName, SetAppScreen, SetAppVersion, SetCampaign and SetReferrer share one shape.
		/// Each does a lazy method-ID lookup with descriptor (Ljava/lang/String;)V, creates a
		/// temporary Java string, makes the call and then deletes that string.
		/// </summary>
		public void SetAppName (string appName)
		{
			if (id_setAppName_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppName", "(Ljava/lang/String;)V");
			IntPtr native_appName = JNIEnv.NewString (appName);
			JNIEnv.CallVoidMethod (Handle, id_setAppName_Ljava_lang_String_, new JValue (native_appName));
			JNIEnv.DeleteLocalRef (native_appName);
		}

		static Delegate cb_setAppScreen_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppScreen_Ljava_lang_String_Handler ()
		{
			if (cb_setAppScreen_Ljava_lang_String_ == null)
				cb_setAppScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppScreen_Ljava_lang_String_);
			return cb_setAppScreen_Ljava_lang_String_;
		}

		static void n_SetAppScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appScreen)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appScreen = JNIEnv.GetString (native_appScreen, JniHandleOwnership.DoNotTransfer);
			__this.SetAppScreen (appScreen);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same single-string shape, bound to setAppScreen and cached in its own ID field.
		/// </summary>
		public void SetAppScreen (string appScreen)
		{
			if (id_setAppScreen_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppScreen_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppScreen", "(Ljava/lang/String;)V");
			IntPtr native_appScreen = JNIEnv.NewString (appScreen);
			JNIEnv.CallVoidMethod (Handle, id_setAppScreen_Ljava_lang_String_, new JValue (native_appScreen));
			JNIEnv.DeleteLocalRef (native_appScreen);
		}

		static Delegate cb_setAppVersion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ == null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppVersion_Ljava_lang_String_);
			return cb_setAppVersion_Ljava_lang_String_;
		}

		static void n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appVersion)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appVersion = JNIEnv.GetString (native_appVersion, JniHandleOwnership.DoNotTransfer);
			__this.SetAppVersion (appVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same single-string shape, bound to setAppVersion.
		/// </summary>
		public void SetAppVersion (string appVersion)
		{
			if (id_setAppVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppVersion", "(Ljava/lang/String;)V");
			IntPtr native_appVersion = JNIEnv.NewString (appVersion);
			JNIEnv.CallVoidMethod (Handle, id_setAppVersion_Ljava_lang_String_, new JValue (native_appVersion));
			JNIEnv.DeleteLocalRef (native_appVersion);
		}

		static Delegate cb_setCampaign_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCampaign_Ljava_lang_String_);
			return cb_setCampaign_Ljava_lang_String_;
		}

		static void n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaign)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string campaign = JNIEnv.GetString (native_campaign, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaign (campaign);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same single-string shape, bound to setCampaign.
		/// </summary>
		public void SetCampaign (string campaign)
		{
			if (id_setCampaign_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaign_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCampaign", "(Ljava/lang/String;)V");
			IntPtr native_campaign = JNIEnv.NewString (campaign);
			JNIEnv.CallVoidMethod (Handle, id_setCampaign_Ljava_lang_String_, new JValue (native_campaign));
			JNIEnv.DeleteLocalRef (native_campaign);
		}

		static Delegate cb_setReferrer_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetReferrer_Ljava_lang_String_Handler ()
		{
			if (cb_setReferrer_Ljava_lang_String_ == null)
				cb_setReferrer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReferrer_Ljava_lang_String_);
			return cb_setReferrer_Ljava_lang_String_;
		}

		static void n_SetReferrer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_referrer)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string referrer = JNIEnv.GetString (native_referrer, JniHandleOwnership.DoNotTransfer);
			__this.SetReferrer (referrer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same single-string shape, bound to setReferrer.
		/// </summary>
		public void SetReferrer (string referrer)
		{
			if (id_setReferrer_Ljava_lang_String_ == IntPtr.Zero)
				id_setReferrer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReferrer", "(Ljava/lang/String;)V");
			IntPtr native_referrer = JNIEnv.NewString (referrer);
			JNIEnv.CallVoidMethod (Handle, id_setReferrer_Ljava_lang_String_, new JValue (native_referrer));
			JNIEnv.DeleteLocalRef (native_referrer);
		}

		static Delegate cb_setStartSession_Z;
#pragma warning disable 0169
		static Delegate GetSetStartSession_ZHandler ()
		{
			if (cb_setStartSession_Z == null)
				cb_setStartSession_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStartSession_Z);
			return cb_setStartSession_Z;
		}

		static void n_SetStartSession_Z (IntPtr jnienv, IntPtr native__this, bool startSession)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartSession (startSession);
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean setter with descriptor (Z)V, which has no references to manage.
		/// </summary>
		public void SetStartSession (bool startSession)
		{
			if (id_setStartSession_Z == IntPtr.Zero)
				id_setStartSession_Z = JNIEnv.GetMethodID (class_ref, "setStartSession", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_setStartSession_Z, new JValue (startSession));
		}

		static Delegate cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		static void n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, IntPtr native_action, IntPtr native_label, IntPtr native_value)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// The value is a boxed java.lang.Long rather than a primitive, so it arrives as an
			// object handle and is wrapped with GetObject instead of being read as a long.
			global::Java.Lang.Long value = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TrackEvent (category, action, label, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike TrackTiming, the numeric argument here is a boxed Long object, which matches the
		/// Ljava/lang/Long; entry in the descriptor.
		/// </summary>
		public void TrackEvent (string category, string action, string label, global::Java.Lang.Long value)
		{
			if (id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			IntPtr native_category = JNIEnv.NewString (category);
			IntPtr native_action = JNIEnv.NewString (action);
			IntPtr native_label = JNIEnv.NewString (label);
			// The Long goes into the call as an object JValue without a new local reference, so
			// only the three string temporaries are deleted below.
			JNIEnv.CallVoidMethod (Handle, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_category), new JValue (native_action), new JValue (native_label), new JValue (value));
			JNIEnv.DeleteLocalRef (native_category);
			JNIEnv.DeleteLocalRef (native_action);
			JNIEnv.DeleteLocalRef (native_label);
		}

		static Delegate cb_trackException_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetTrackException_Ljava_lang_String_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Z == null)
				cb_trackException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Z);
			return cb_trackException_Ljava_lang_String_Z;
		}

		static void n_TrackException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_description, bool fatal)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (description, fatal);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload taking a description and a fatal flag. It has its own cached ID because its
		/// descriptor (Ljava/lang/String;Z)V differs from the Throwable overload's.
		/// </summary>
		public void TrackException (string description, bool fatal)
		{
			if (id_trackException_Ljava_lang_String_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Z)V");
			IntPtr native_description = JNIEnv.NewString (description);
			JNIEnv.CallVoidMethod (Handle, id_trackException_Ljava_lang_String_Z, new JValue (native_description), new JValue (fatal));
			JNIEnv.DeleteLocalRef (native_description);
		}

		static Delegate cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
#pragma warning disable 0169
		static Delegate GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		static void n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_threadName, IntPtr native_exception, bool fatal)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string threadName = JNIEnv.GetString (native_threadName, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_exception, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (threadName, exception, fatal);
		}
#pragma warning restore 0169

		/// <summary>
		/// Throwable overload, resolved separately by descriptor
		/// (Ljava/lang/String;Ljava/lang/Throwable;Z)V. The thread-name string is the only
		/// temporary to free.
		/// </summary>
		public void TrackException (string threadName, global::Java.Lang.Throwable exception, bool fatal)
		{
			if (id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			IntPtr native_threadName = JNIEnv.NewString (threadName);
			JNIEnv.CallVoidMethod (Handle, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_threadName), new JValue (exception), new JValue (fatal));
			JNIEnv.DeleteLocalRef (native_threadName);
		}

		static Delegate cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Same argument layout as the timing-map callback, but it forwards to TrackTiming and
		/// returns nothing to Java.
		/// </summary>
		static void n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, long intervalInMilliseconds, IntPtr native_name, IntPtr native_label)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			__this.TrackTiming (category, intervalInMilliseconds, name, label);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same argument order as ConstructTiming but returns nothing: three temporary strings
		/// around one long passed by value.
		/// </summary>
		public void TrackTiming (string category, long intervalInMilliseconds, string name, string label)
		{
			if (id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			IntPtr native_category = JNIEnv.NewString (category);
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_label = JNIEnv.NewString (label);
			JNIEnv.CallVoidMethod (Handle, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_category), new JValue (intervalInMilliseconds), new JValue (native_name), new JValue (native_label));
			JNIEnv.DeleteLocalRef (native_category);
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_label);
		}

		static Delegate cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
#pragma warning disable 0169
		static Delegate GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		static void n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transaction)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction transaction = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_transaction, JniHandleOwnership.DoNotTransfer);
			__this.TrackTransaction (transaction);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the Transaction as an object reference, so no temporaries are created.
		/// </summary>
		public void TrackTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction transaction)
		{
			if (id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			JNIEnv.CallVoidMethod (Handle, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (transaction));
		}

		static Delegate cb_trackView;
#pragma warning disable 0169
		static Delegate GetTrackViewHandler ()
		{
			if (cb_trackView == null)
				cb_trackView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrackView);
			return cb_trackView;
		}

		static void n_TrackView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackView ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless trackView overload, resolved with descriptor ()V.
		/// </summary>
		public void TrackView ()
		{
			if (id_trackView == IntPtr.Zero)
				id_trackView = JNIEnv.GetMethodID (class_ref, "trackView", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_trackView);
		}

		static Delegate cb_trackView_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTrackView_Ljava_lang_String_Handler ()
		{
			if (cb_trackView_Ljava_lang_String_ == null)
				cb_trackView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackView_Ljava_lang_String_);
			return cb_trackView_Ljava_lang_String_;
		}

		static void n_TrackView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appScreen)
		{
			global::Com.Google.Analytics.Tracking.Android.ITracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appScreen = JNIEnv.GetString (native_appScreen, JniHandleOwnership.DoNotTransfer);
			__this.TrackView (appScreen);
		}
#pragma warning restore 0169

		/// <summary>
		/// String overload of trackView. Its ID is cached in a separate field so that the two
		/// overloads never share a method ID.
		/// </summary>
		public void TrackView (string appScreen)
		{
			if (id_trackView_Ljava_lang_String_ == IntPtr.Zero)
				id_trackView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackView", "(Ljava/lang/String;)V");
			IntPtr native_appScreen = JNIEnv.NewString (appScreen);
			JNIEnv.CallVoidMethod (Handle, id_trackView_Ljava_lang_String_, new JValue (native_appScreen));
			JNIEnv.DeleteLocalRef (native_appScreen);
		}
	}
}
