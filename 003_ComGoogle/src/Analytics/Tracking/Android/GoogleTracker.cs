/*
 * Exposes the Java class com.google.analytics.tracking.android.GoogleTracker and its nested
 * SimpleModel to C# by forwarding each property and method over JNI to the wrapped Java object.
 * Each member looks up a JNI method ID on first use and caches it. It then turns C# strings and
 * dictionaries into JNI local references, makes the call, and releases the references it created.
 * Each virtual member also has a static connector that returns a cached delegate to an n_
 * callback. When Java calls that method on a managed subclass, the callback finds the C# instance
 * and runs the virtual member. An exact instance of the bound type is called through virtual
 * dispatch, while a subclass instance calls this class's Java code nonvirtually.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GoogleTracker", DoNotGenerateAcw=true)]
	public class GoogleTracker : global::Java.Lang.Object, global::Com.Google.Analytics.Tracking.Android.ITracker {
		/// <summary>
		/// Holds the JNI class handle for the Java class, shared by every member of this type. It
		/// stays zero until class_ref is first read. The new modifier hides the field of the same
		/// name inherited from the base type.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name. FindClass does the lookup only while
		/// java_class_handle is still zero and afterwards returns the stored handle, so only the
		/// first member call pays for the lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleTracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each member compares GetType() with ThresholdType. That choice decides between a virtual
		/// JNI call and a nonvirtual call tied to the class returned here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// For example, on a plain GoogleTracker GetType() equals typeof(GoogleTracker), so calls
		/// dispatch virtually. On a C# class deriving from GoogleTracker the types differ, so calls
		/// go nonvirtually to this Java class. This keeps a base call made from an override from
		/// looping back into that override through Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (GoogleTracker); }
		}

		/// <summary>
		/// Wraps an existing Java object handle, and transfer tells the base whether the wrapper
		/// takes over that JNI reference or leaves it with the caller. The constructor is
		/// protected, so instances come from the runtime or from subclasses rather than direct
		/// construction.
		/// </summary>
		protected GoogleTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// cb_getAppId holds the delegate that GetGetAppIdHandler builds once. id_getAppId holds
		/// the JNI method ID of getAppId and stays zero until the AppId getter first runs.
		/// </summary>
		static Delegate cb_getAppId;
		static IntPtr id_getAppId;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the AppId getter names this connector, and the runtime calls
		/// it to bind a Java getAppId override to managed code. It creates the delegate on the
		/// first call and returns that same delegate on later calls.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the callback with the runtime's exception
			// handling for calls that arrive from Java.
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Entry point from Java for getAppId on a managed subclass. The Java receiver is mapped to
		/// its C# peer, the virtual AppId runs, and the C# string goes back to Java as a new local
		/// string reference.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the calling JNI frame, and the
			// wrapper must not delete it.
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setAppId connector. The method-ID field on the next line is
		/// filled by the AppId setter on its first run.
		/// </summary>
		static Delegate cb_setAppId_Ljava_lang_String_;
		static IntPtr id_setAppId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector that the AppId setter's Register attribute names. It builds the delegate
		/// around n_SetAppId_Ljava_lang_String_ once, with the shape (env, this, string reference).
		/// </summary>
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setAppId on a managed subclass. The Java string argument is read
		/// into a C# string without taking ownership, then assigned through the virtual AppId
		/// setter so that a C# override receives it.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appId)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appId = JNIEnv.GetString (native_appId, JniHandleOwnership.DoNotTransfer);
			__this.AppId = appId;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter maps to Java getAppId, whose descriptor ()Ljava/lang/String; means no
		/// arguments and a String result. The setter maps to setAppId, whose descriptor
		/// (Ljava/lang/String;)V means one String argument and no result.
		/// </summary>
		public virtual unsafe string AppId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='getAppId' and count(parameter)=0]"
			[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				// A method ID stays valid while its class is loaded, so it is looked up once
				// against class_ref and reused. Zero means it has not been looked up yet.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				// TransferLocalRef hands the local reference returned by Java to GetString, which
				// frees it after reading. The getter therefore leaves no reference behind.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getAppId), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setAppId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
			set {
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				// NewString creates a Java string as a JNI local reference that this setter owns.
				// The reference must stay alive until the Java call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppId_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppId_Ljava_lang_String_, new JValue (native_value));
				// Without this release, a loop that sets AppId many times on one thread without
				// returning to Java would keep adding entries to the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate and method-ID caches for getAppInstallerId, initialized lazily in the same way
		/// as the AppId pair.
		/// </summary>
		static Delegate cb_getAppInstallerId;
		static IntPtr id_getAppInstallerId;
#pragma warning disable 0169
		/// <summary>
		/// Connector that the getAppInstallerId Register attribute names. It builds the
		/// n_GetAppInstallerId delegate on first call only.
		/// </summary>
		static Delegate GetGetAppInstallerIdHandler ()
		{
			if (cb_getAppInstallerId == null)
				cb_getAppInstallerId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppInstallerId);
			return cb_getAppInstallerId;
		}

		/// <summary>
		/// Java callback for getAppInstallerId. It finds the C# object, reads the virtual
		/// AppInstallerId, and returns the value to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetAppInstallerId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppInstallerId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches for the setAppInstallerId connector delegate and its JNI method ID.
		/// </summary>
		static Delegate cb_setAppInstallerId_Ljava_lang_String_;
		static IntPtr id_setAppInstallerId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setAppInstallerId overrides. It builds the three-argument delegate once
		/// and then reuses it.
		/// </summary>
		static Delegate GetSetAppInstallerId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppInstallerId_Ljava_lang_String_ == null)
				cb_setAppInstallerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppInstallerId_Ljava_lang_String_);
			return cb_setAppInstallerId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for setAppInstallerId. It converts the borrowed Java string and passes it
		/// to the virtual AppInstallerId setter.
		/// </summary>
		static void n_SetAppInstallerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appInstallerId)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appInstallerId = JNIEnv.GetString (native_appInstallerId, JniHandleOwnership.DoNotTransfer);
			__this.AppInstallerId = appInstallerId;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over getAppInstallerId and setAppInstallerId. Conversion, transfer and
		/// release follow the same pattern as AppId.
		/// </summary>
		public virtual unsafe string AppInstallerId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='getAppInstallerId' and count(parameter)=0]"
			[Register ("getAppInstallerId", "()Ljava/lang/String;", "GetGetAppInstallerIdHandler")]
			get {
				if (id_getAppInstallerId == IntPtr.Zero)
					id_getAppInstallerId = JNIEnv.GetMethodID (class_ref, "getAppInstallerId", "()Ljava/lang/String;");
				// The returned string reference is handed to GetString, which converts it and
				// frees it in one step.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setAppInstallerId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppInstallerId", "(Ljava/lang/String;)V", "GetSetAppInstallerId_Ljava_lang_String_Handler")]
			set {
				if (id_setAppInstallerId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppInstallerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppInstallerId", "(Ljava/lang/String;)V");
				// Local string reference owned by this setter until the DeleteLocalRef after the
				// call.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// JNI method IDs for getExceptionParser and setExceptionParser, each looked up the first
		/// time its accessor runs.
		/// </summary>
		static IntPtr id_getExceptionParser;
		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		/// <summary>
		/// Exposes the Java ExceptionParser through the C# IExceptionParser interface. The getter
		/// wraps whatever Java object comes back, and the setter passes the wrapper's Java handle
		/// straight through.
		/// </summary>
		public virtual unsafe global::Com.Google.Analytics.Tracking.Android.IExceptionParser ExceptionParser {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='getExceptionParser' and count(parameter)=0]"
			[Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");
				// GetObject with TransferLocalRef takes over the returned reference and yields a
				// managed IExceptionParser wrapper for it, so no separate DeleteLocalRef is
				// needed.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallObjectMethod  (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setExceptionParser' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.ExceptionParser']]"
			[Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");
				// value is already backed by a Java object, so JValue carries its existing handle.
				// Unlike the string setters, nothing is created here and nothing is deleted after
				// the call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
			}
		}

		/// <summary>
		/// Delegate cache for the getExceptionParser connector. The setter's cache follows on the
		/// next field.
		/// </summary>
		static Delegate cb_getExceptionParser;

		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getExceptionParser overrides. It wraps n_GetExceptionParser on first call
		/// and returns the stored delegate afterwards.
		/// </summary>
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		/// <summary>
		/// Java callback for getExceptionParser. It reads the virtual ExceptionParser on the
		/// managed object and returns a new local JNI reference to it through ToLocalJniHandle.
		/// Java owns that reference once the callback returns.
		/// </summary>
		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setExceptionParser overrides. It builds the delegate around
		/// n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ once.
		/// </summary>
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		/// <summary>
		/// Java callback for setExceptionParser. Both the receiver and the parser argument are
		/// borrowed JNI references, so both lookups use DoNotTransfer before the value is assigned
		/// through the virtual setter.
		/// </summary>
		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exceptionParser)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the incoming Java parser to a managed IExceptionParser so that a C#
			// override receives an interface instance rather than a raw handle.
			global::Com.Google.Analytics.Tracking.Android.IExceptionParser exceptionParser = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (native_exceptionParser, JniHandleOwnership.DoNotTransfer);
			__this.ExceptionParser = exceptionParser;
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method IDs for getSampleRate ()D and setSampleRate (D)V, where D is the JNI type
		/// code for double.
		/// </summary>
		static IntPtr id_getSampleRate;
		static IntPtr id_setSampleRate_D;
		/// <summary>
		/// Double property over getSampleRate and setSampleRate. Primitives cross JNI by value, so
		/// neither accessor creates or releases a reference.
		/// </summary>
		public virtual unsafe double SampleRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='getSampleRate' and count(parameter)=0]"
			[Register ("getSampleRate", "()D", "GetGetSampleRateHandler")]
			get {
				if (id_getSampleRate == IntPtr.Zero)
					id_getSampleRate = JNIEnv.GetMethodID (class_ref, "getSampleRate", "()D");
				// CallDoubleMethod returns the Java double directly. The nonvirtual branch serves
				// subclasses, as in every other member.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_getSampleRate);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, id_getSampleRate);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setSampleRate' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setSampleRate", "(D)V", "GetSetSampleRate_DHandler")]
			set {
				if (id_setSampleRate_D == IntPtr.Zero)
					id_setSampleRate_D = JNIEnv.GetMethodID (class_ref, "setSampleRate", "(D)V");
				// JValue holds the double itself, so nothing needs releasing after the call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSampleRate_D, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setSampleRate_D, new JValue (value));
			}
		}

		/// <summary>
		/// Delegate cache for the getSampleRate connector. The setter's cache is on the next field.
		/// </summary>
		static Delegate cb_getSampleRate;

		static Delegate cb_setSampleRate_D;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getSampleRate overrides. The delegate type ends in double because the Java
		/// method returns a primitive, not an object reference.
		/// </summary>
		static Delegate GetGetSampleRateHandler ()
		{
			if (cb_getSampleRate == null)
				cb_getSampleRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetSampleRate);
			return cb_getSampleRate;
		}

		/// <summary>
		/// Java callback for getSampleRate. It returns the C# double from the virtual SampleRate
		/// directly, with no JNI reference to create.
		/// </summary>
		static double n_GetSampleRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleRate;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setSampleRate overrides. Its delegate takes the double as a plain argument
		/// after the env and receiver.
		/// </summary>
		static Delegate GetSetSampleRate_DHandler ()
		{
			if (cb_setSampleRate_D == null)
				cb_setSampleRate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetSampleRate_D);
			return cb_setSampleRate_D;
		}

		/// <summary>
		/// Java callback for setSampleRate. The double arrives by value and is assigned through the
		/// virtual setter.
		/// </summary>
		static void n_SetSampleRate_D (IntPtr jnienv, IntPtr native__this, double sampleRate)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleRate = sampleRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getTrackingId. There is no setter ID because only the getter is bound.
		/// </summary>
		static IntPtr id_getTrackingId;
		/// <summary>
		/// Read-only string property over Java getTrackingId. Its reference handling matches the
		/// AppId getter.
		/// </summary>
		public virtual unsafe string TrackingId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='getTrackingId' and count(parameter)=0]"
			[Register ("getTrackingId", "()Ljava/lang/String;", "GetGetTrackingIdHandler")]
			get {
				if (id_getTrackingId == IntPtr.Zero)
					id_getTrackingId = JNIEnv.GetMethodID (class_ref, "getTrackingId", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getTrackingId connector.
		/// </summary>
		static Delegate cb_getTrackingId;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getTrackingId overrides. It wraps n_GetTrackingId once.
		/// </summary>
		static Delegate GetGetTrackingIdHandler ()
		{
			if (cb_getTrackingId == null)
				cb_getTrackingId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackingId);
			return cb_getTrackingId;
		}

		/// <summary>
		/// Java callback for getTrackingId. It reads the virtual TrackingId and hands Java a new
		/// local string reference.
		/// </summary>
		static IntPtr n_GetTrackingId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackingId);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method IDs for getUseSecure ()Z and setUseSecure (Z)V, where Z is the JNI type code
		/// for boolean.
		/// </summary>
		static IntPtr id_getUseSecure;
		static IntPtr id_setUseSecure_Z;
		/// <summary>
		/// Boolean property over getUseSecure and setUseSecure. Booleans pass by value through
		/// JValue, so no references are managed.
		/// </summary>
		public virtual unsafe bool UseSecure {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='getUseSecure' and count(parameter)=0]"
			[Register ("getUseSecure", "()Z", "GetGetUseSecureHandler")]
			get {
				if (id_getUseSecure == IntPtr.Zero)
					id_getUseSecure = JNIEnv.GetMethodID (class_ref, "getUseSecure", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getUseSecure);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_getUseSecure);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setUseSecure' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseSecure", "(Z)V", "GetSetUseSecure_ZHandler")]
			set {
				if (id_setUseSecure_Z == IntPtr.Zero)
					id_setUseSecure_Z = JNIEnv.GetMethodID (class_ref, "setUseSecure", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUseSecure_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setUseSecure_Z, new JValue (value));
			}
		}

		/// <summary>
		/// Delegate cache for the getUseSecure connector. The setter's cache follows.
		/// </summary>
		static Delegate cb_getUseSecure;

		static Delegate cb_setUseSecure_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getUseSecure overrides. Its delegate returns a bool straight to Java.
		/// </summary>
		static Delegate GetGetUseSecureHandler ()
		{
			if (cb_getUseSecure == null)
				cb_getUseSecure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetUseSecure);
			return cb_getUseSecure;
		}

		/// <summary>
		/// Java callback for getUseSecure. It returns the virtual UseSecure value without any
		/// conversion.
		/// </summary>
		static bool n_GetUseSecure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseSecure;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setUseSecure overrides. Its delegate takes the bool by value.
		/// </summary>
		static Delegate GetSetUseSecure_ZHandler ()
		{
			if (cb_setUseSecure_Z == null)
				cb_setUseSecure_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseSecure_Z);
			return cb_setUseSecure_Z;
		}

		/// <summary>
		/// Java callback for setUseSecure. It assigns the incoming bool through the virtual setter.
		/// </summary>
		static void n_SetUseSecure_Z (IntPtr jnienv, IntPtr native__this, bool useSecure)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseSecure = useSecure;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate and method-ID caches for anonymizeIpEnabled, which is bound as a method rather
		/// than as a property.
		/// </summary>
		static Delegate cb_anonymizeIpEnabled;
		static IntPtr id_anonymizeIpEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Connector for anonymizeIpEnabled overrides. It wraps n_AnonymizeIpEnabled once.
		/// </summary>
		static Delegate GetAnonymizeIpEnabledHandler ()
		{
			if (cb_anonymizeIpEnabled == null)
				cb_anonymizeIpEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AnonymizeIpEnabled);
			return cb_anonymizeIpEnabled;
		}

		/// <summary>
		/// Java callback for anonymizeIpEnabled. It finds the managed object and returns the result
		/// of its virtual AnonymizeIpEnabled.
		/// </summary>
		static bool n_AnonymizeIpEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnonymizeIpEnabled ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='anonymizeIpEnabled' and count(parameter)=0]"
		[Register ("anonymizeIpEnabled", "()Z", "GetAnonymizeIpEnabledHandler")]
		public virtual unsafe bool AnonymizeIpEnabled ()
		{
			// Looks up anonymizeIpEnabled ()Z once. The method is then called virtually or
			// nonvirtually, depending on whether this object is exactly a GoogleTracker.
			if (id_anonymizeIpEnabled == IntPtr.Zero)
				id_anonymizeIpEnabled = JNIEnv.GetMethodID (class_ref, "anonymizeIpEnabled", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_anonymizeIpEnabled);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_anonymizeIpEnabled);
		}

		/// <summary>
		/// Delegate and method-ID caches for close ()V.
		/// </summary>
		static Delegate cb_close;
		static IntPtr id_close;
#pragma warning disable 0169
		/// <summary>
		/// Connector for close overrides. Its delegate takes only the env and the receiver.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java callback for close. It forwards to the virtual Close on the managed object.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// close has no arguments and no result, so Close only resolves the method ID and makes
			// the call, with no references to create.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_close);
		}

		/// <summary>
		/// Method ID for the static constructEvent. It has no delegate cache because static methods
		/// cannot be overridden, and its Register attribute names no connector.
		/// </summary>
		static IntPtr id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='constructEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[Register ("constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructEvent (string category, string action, string label, global::Java.Lang.Long value)
		{
			// Static methods require GetStaticMethodID. An ID from GetMethodID would not fit the
			// CallStaticObjectMethod call below.
			if (id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetStaticMethodID (class_ref, "constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;");
			// Creates three local string references in argument order. Each is released after the
			// call.
			IntPtr native_category = JNIEnv.NewString (category);
			IntPtr native_action = JNIEnv.NewString (action);
			IntPtr native_label = JNIEnv.NewString (label);
			// Calls constructEvent on the class itself and passes value through its existing Java
			// Long handle. The returned Map's local reference goes to FromJniHandle, which returns
			// a JavaDictionary wrapping that Map.
			global::System.Collections.Generic.IDictionary<string, string> __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_category), new JValue (native_action), new JValue (native_label), new JValue (value)), JniHandleOwnership.TransferLocalRef);
			// The string references are released only after the result has been wrapped, so they
			// stay alive for the whole Java call.
			JNIEnv.DeleteLocalRef (native_category);
			JNIEnv.DeleteLocalRef (native_action);
			JNIEnv.DeleteLocalRef (native_label);
			return __ret;
		}

		/// <summary>
		/// Method-ID and delegate caches for constructException
		/// (Ljava/lang/String;Z)Ljava/util/Map;, which takes a String and a boolean and returns a
		/// Map.
		/// </summary>
		static IntPtr id_constructException_Ljava_lang_String_Z;
		static Delegate cb_constructException_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for constructException overrides. The delegate shape is (env, this, string
		/// reference, bool), returning a reference.
		/// </summary>
		static Delegate GetConstructException_Ljava_lang_String_ZHandler ()
		{
			if (cb_constructException_Ljava_lang_String_Z == null)
				cb_constructException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructException_Ljava_lang_String_Z);
			return cb_constructException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java callback for constructException. It converts the description, calls the virtual
		/// ConstructException, and turns the returned C# dictionary into a local java.util.Map
		/// reference for Java.
		/// </summary>
		static IntPtr n_ConstructException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_exceptionDescription, bool fatal)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string exceptionDescription = JNIEnv.GetString (native_exceptionDescription, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a reference that Java receives as the return value, so the
			// callback does not delete it.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructException (exceptionDescription, fatal));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='constructException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("constructException", "(Ljava/lang/String;Z)Ljava/util/Map;", "GetConstructException_Ljava_lang_String_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructException (string exceptionDescription, bool fatal)
		{
			if (id_constructException_Ljava_lang_String_Z == IntPtr.Zero)
				id_constructException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "constructException", "(Ljava/lang/String;Z)Ljava/util/Map;");
			// Local reference for the description string, released after the call and before the
			// method returns.
			IntPtr native_exceptionDescription = JNIEnv.NewString (exceptionDescription);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// fatal passes by value. The result Map reference is transferred to FromJniHandle,
			// which takes over freeing it.
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructException_Ljava_lang_String_Z, new JValue (native_exceptionDescription), new JValue (fatal)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructException_Ljava_lang_String_Z, new JValue (native_exceptionDescription), new JValue (fatal)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_exceptionDescription);
			return __ret;
		}

		/// <summary>
		/// Caches for constructRawException, whose descriptor takes a String, a Throwable and a
		/// boolean and returns a Map.
		/// </summary>
		static IntPtr id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		static Delegate cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for constructRawException overrides. Its delegate carries two references and a
		/// bool after the env and receiver.
		/// </summary>
		static Delegate GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Java callback for constructRawException. The thread name becomes a C# string and the
		/// Throwable becomes its managed wrapper, both borrowed. The virtual ConstructRawException
		/// then runs, and its dictionary goes back as a local Map reference.
		/// </summary>
		static IntPtr n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_threadName, IntPtr native_exception, bool fatal)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string threadName = JNIEnv.GetString (native_threadName, JniHandleOwnership.DoNotTransfer);
			// GetObject maps the borrowed Throwable reference to a Java.Lang.Throwable wrapper
			// without taking ownership of the reference.
			global::Java.Lang.Throwable exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_exception, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructRawException (threadName, exception, fatal));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='constructRawException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[Register ("constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;", "GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructRawException (string threadName, global::Java.Lang.Throwable exception, bool fatal)
		{
			if (id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;");
			// Only the thread name needs a new local reference. The Throwable already has a Java
			// handle and goes into JValue as it is.
			IntPtr native_threadName = JNIEnv.NewString (threadName);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_threadName), new JValue (exception), new JValue (fatal)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_threadName), new JValue (exception), new JValue (fatal)), JniHandleOwnership.TransferLocalRef);
			// Releases only native_threadName, the one reference this method created.
			JNIEnv.DeleteLocalRef (native_threadName);
			return __ret;
		}

		/// <summary>
		/// Caches for constructTiming. In its descriptor, the J after the first String is the JNI
		/// type code for the long interval.
		/// </summary>
		static IntPtr id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		static Delegate cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for constructTiming overrides. In the delegate type, the long argument sits
		/// between the category and name references, matching the Java parameter order.
		/// </summary>
		static Delegate GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for constructTiming. It converts three borrowed string references, passes
		/// the long through, and returns the resulting dictionary to Java as a local Map reference.
		/// </summary>
		static IntPtr n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, long intervalInMilliseconds, IntPtr native_name, IntPtr native_label)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// Converts the dictionary returned by the virtual ConstructTiming into a local
			// java.util.Map reference that Java receives as the return value.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTiming (category, intervalInMilliseconds, name, label));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='constructTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructTiming (string category, long intervalInMilliseconds, string name, string label)
		{
			if (id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			// Creates three string references that are released in the same order after the call.
			// The long interval needs none.
			IntPtr native_category = JNIEnv.NewString (category);
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_label = JNIEnv.NewString (label);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// Arguments must follow the descriptor order: category, interval, name, label. Moving
			// the long out of second position would no longer match the method ID's signature.
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_category), new JValue (intervalInMilliseconds), new JValue (native_name), new JValue (native_label)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_category), new JValue (intervalInMilliseconds), new JValue (native_name), new JValue (native_label)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_category);
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_label);
			return __ret;
		}

		/// <summary>
		/// Caches for constructTransaction, which takes a Transaction and returns a Map.
		/// </summary>
		static IntPtr id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		static Delegate cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for constructTransaction overrides. It wraps its callback on first use.
		/// </summary>
		static Delegate GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Java callback for constructTransaction. It resolves the borrowed Transaction to its
		/// managed wrapper, calls the virtual ConstructTransaction, and returns the dictionary as a
		/// local Map reference.
		/// </summary>
		static IntPtr n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trans)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			// Uses DoNotTransfer because the Transaction reference belongs to the calling JNI
			// frame.
			global::Com.Google.Analytics.Tracking.Android.Transaction trans = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_trans, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTransaction (trans));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='constructTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[Register ("constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;", "GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction trans)
		{
			if (id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;");
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// trans is passed by its existing handle, so the only reference to manage is the
			// returned Map, which is transferred to FromJniHandle.
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (trans)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (trans)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Caches for get(String), which returns a String.
		/// </summary>
		static IntPtr id_get_Ljava_lang_String_;
		static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for get overrides. It wraps n_Get_Ljava_lang_String_ once.
		/// </summary>
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for get. It converts the borrowed key, calls the virtual Get, and returns
		/// the answer as a new local string reference.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.Get (key));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
		public virtual unsafe string Get (string key)
		{
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			// The key's local reference must outlive the Java call, and it is released just before
			// the method returns.
			IntPtr native_key = JNIEnv.NewString (key);
			string __ret;
			// The result string reference is transferred to GetString, which converts it and then
			// frees it.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_Ljava_lang_String_, new JValue (native_key)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_get_Ljava_lang_String_, new JValue (native_key)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		/// <summary>
		/// Caches for send(String, Map), which returns no result.
		/// </summary>
		static IntPtr id_send_Ljava_lang_String_Ljava_util_Map_;
		static Delegate cb_send_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for send overrides. Its delegate takes two references after the env and
		/// receiver.
		/// </summary>
		static Delegate GetSend_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_send_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Send_Ljava_lang_String_Ljava_util_Map_);
			return cb_send_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Java callback for send. The string p0 is converted, and the Map p1 is wrapped as an
		/// IDictionary before the virtual Send runs.
		/// </summary>
		static void n_Send_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the calling JNI frame still owns the Map reference.
			global::System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Send (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='send' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[Register ("send", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSend_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void Send (string p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			if (id_send_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_send_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// ToLocalJniHandle gives a local java.util.Map reference for p1 that this method owns.
			// It is released together with the string after the call.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Caches for set(String, String).
		/// </summary>
		static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for set overrides. It wraps n_Set_Ljava_lang_String_Ljava_lang_String_ once.
		/// </summary>
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for set. Key and value are both borrowed string references, converted
		/// before the virtual Set runs.
		/// </summary>
		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Set (key, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Set (string key, string value)
		{
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Creates two local string references, key then value. Both are released after the
			// call.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_key), new JValue (native_value));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_key), new JValue (native_value));
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// Caches for setAnonymizeIp (Z)V.
		/// </summary>
		static IntPtr id_setAnonymizeIp_Z;
		static Delegate cb_setAnonymizeIp_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setAnonymizeIp overrides. Its delegate takes the bool by value.
		/// </summary>
		static Delegate GetSetAnonymizeIp_ZHandler ()
		{
			if (cb_setAnonymizeIp_Z == null)
				cb_setAnonymizeIp_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnonymizeIp_Z);
			return cb_setAnonymizeIp_Z;
		}

		/// <summary>
		/// Java callback for setAnonymizeIp. It forwards the bool to the virtual SetAnonymizeIp.
		/// </summary>
		static void n_SetAnonymizeIp_Z (IntPtr jnienv, IntPtr native__this, bool anonymizeIp)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnonymizeIp (anonymizeIp);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setAnonymizeIp' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAnonymizeIp", "(Z)V", "GetSetAnonymizeIp_ZHandler")]
		public virtual unsafe void SetAnonymizeIp (bool anonymizeIp)
		{
			// The only argument is a bool, so there is no reference bookkeeping and just the
			// method ID is cached.
			if (id_setAnonymizeIp_Z == IntPtr.Zero)
				id_setAnonymizeIp_Z = JNIEnv.GetMethodID (class_ref, "setAnonymizeIp", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAnonymizeIp_Z, new JValue (anonymizeIp));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAnonymizeIp_Z, new JValue (anonymizeIp));
		}

		/// <summary>
		/// Caches for setAppName(String). This is the first of five single-string setters that
		/// share one shape.
		/// </summary>
		static IntPtr id_setAppName_Ljava_lang_String_;
		static Delegate cb_setAppName_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setAppName overrides. It wraps n_SetAppName_Ljava_lang_String_ once.
		/// </summary>
		static Delegate GetSetAppName_Ljava_lang_String_Handler ()
		{
			if (cb_setAppName_Ljava_lang_String_ == null)
				cb_setAppName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppName_Ljava_lang_String_);
			return cb_setAppName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for setAppName. It converts the borrowed string and calls the virtual
		/// SetAppName.
		/// </summary>
		static void n_SetAppName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appName)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appName = JNIEnv.GetString (native_appName, JniHandleOwnership.DoNotTransfer);
			__this.SetAppName (appName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setAppName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppName", "(Ljava/lang/String;)V", "GetSetAppName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppName (string appName)
		{
			if (id_setAppName_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppName", "(Ljava/lang/String;)V");
			// The appName reference is created for this call and released right after it.
			IntPtr native_appName = JNIEnv.NewString (appName);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppName_Ljava_lang_String_, new JValue (native_appName));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppName_Ljava_lang_String_, new JValue (native_appName));
			JNIEnv.DeleteLocalRef (native_appName);
		}

		/// <summary>
		/// Caches for setAppScreen(String).
		/// </summary>
		static IntPtr id_setAppScreen_Ljava_lang_String_;
		static Delegate cb_setAppScreen_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setAppScreen overrides. It creates the delegate only on its first call.
		/// </summary>
		static Delegate GetSetAppScreen_Ljava_lang_String_Handler ()
		{
			if (cb_setAppScreen_Ljava_lang_String_ == null)
				cb_setAppScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppScreen_Ljava_lang_String_);
			return cb_setAppScreen_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for setAppScreen. It converts the borrowed appScreen string and forwards
		/// it to the virtual SetAppScreen.
		/// </summary>
		static void n_SetAppScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appScreen)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appScreen = JNIEnv.GetString (native_appScreen, JniHandleOwnership.DoNotTransfer);
			__this.SetAppScreen (appScreen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setAppScreen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppScreen", "(Ljava/lang/String;)V", "GetSetAppScreen_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppScreen (string appScreen)
		{
			if (id_setAppScreen_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppScreen_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppScreen", "(Ljava/lang/String;)V");
			// The local reference for appScreen lives only for the Java call and is deleted
			// afterwards.
			IntPtr native_appScreen = JNIEnv.NewString (appScreen);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppScreen_Ljava_lang_String_, new JValue (native_appScreen));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppScreen_Ljava_lang_String_, new JValue (native_appScreen));
			JNIEnv.DeleteLocalRef (native_appScreen);
		}

		/// <summary>
		/// Caches for setAppVersion(String).
		/// </summary>
		static IntPtr id_setAppVersion_Ljava_lang_String_;
		static Delegate cb_setAppVersion_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setAppVersion overrides. It builds its delegate once.
		/// </summary>
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ == null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppVersion_Ljava_lang_String_);
			return cb_setAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for setAppVersion. It converts the borrowed string and calls the virtual
		/// SetAppVersion.
		/// </summary>
		static void n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appVersion)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appVersion = JNIEnv.GetString (native_appVersion, JniHandleOwnership.DoNotTransfer);
			__this.SetAppVersion (appVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setAppVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppVersion", "(Ljava/lang/String;)V", "GetSetAppVersion_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppVersion (string appVersion)
		{
			if (id_setAppVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppVersion", "(Ljava/lang/String;)V");
			// The appVersion reference is owned here and released after the call.
			IntPtr native_appVersion = JNIEnv.NewString (appVersion);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppVersion_Ljava_lang_String_, new JValue (native_appVersion));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppVersion_Ljava_lang_String_, new JValue (native_appVersion));
			JNIEnv.DeleteLocalRef (native_appVersion);
		}

		/// <summary>
		/// Caches for setCampaign(String).
		/// </summary>
		static IntPtr id_setCampaign_Ljava_lang_String_;
		static Delegate cb_setCampaign_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setCampaign overrides. It wraps n_SetCampaign_Ljava_lang_String_ once.
		/// </summary>
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCampaign_Ljava_lang_String_);
			return cb_setCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for setCampaign. It converts the borrowed campaign string and calls the
		/// virtual SetCampaign.
		/// </summary>
		static void n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaign)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string campaign = JNIEnv.GetString (native_campaign, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaign (campaign);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCampaign", "(Ljava/lang/String;)V", "GetSetCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCampaign (string campaign)
		{
			if (id_setCampaign_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaign_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCampaign", "(Ljava/lang/String;)V");
			// Local reference for campaign, released once the Java call has returned.
			IntPtr native_campaign = JNIEnv.NewString (campaign);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCampaign_Ljava_lang_String_, new JValue (native_campaign));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCampaign_Ljava_lang_String_, new JValue (native_campaign));
			JNIEnv.DeleteLocalRef (native_campaign);
		}

		/// <summary>
		/// Caches for setReferrer(String).
		/// </summary>
		static IntPtr id_setReferrer_Ljava_lang_String_;
		static Delegate cb_setReferrer_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setReferrer overrides. It builds its delegate on first request.
		/// </summary>
		static Delegate GetSetReferrer_Ljava_lang_String_Handler ()
		{
			if (cb_setReferrer_Ljava_lang_String_ == null)
				cb_setReferrer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReferrer_Ljava_lang_String_);
			return cb_setReferrer_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for setReferrer. It converts the borrowed referrer string and calls the
		/// virtual SetReferrer.
		/// </summary>
		static void n_SetReferrer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_referrer)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string referrer = JNIEnv.GetString (native_referrer, JniHandleOwnership.DoNotTransfer);
			__this.SetReferrer (referrer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setReferrer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setReferrer", "(Ljava/lang/String;)V", "GetSetReferrer_Ljava_lang_String_Handler")]
		public virtual unsafe void SetReferrer (string referrer)
		{
			if (id_setReferrer_Ljava_lang_String_ == IntPtr.Zero)
				id_setReferrer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReferrer", "(Ljava/lang/String;)V");
			// The referrer reference exists only for the duration of the call.
			IntPtr native_referrer = JNIEnv.NewString (referrer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setReferrer_Ljava_lang_String_, new JValue (native_referrer));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setReferrer_Ljava_lang_String_, new JValue (native_referrer));
			JNIEnv.DeleteLocalRef (native_referrer);
		}

		/// <summary>
		/// Caches for setStartSession (Z)V.
		/// </summary>
		static IntPtr id_setStartSession_Z;
		static Delegate cb_setStartSession_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setStartSession overrides. Its delegate takes a bool.
		/// </summary>
		static Delegate GetSetStartSession_ZHandler ()
		{
			if (cb_setStartSession_Z == null)
				cb_setStartSession_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStartSession_Z);
			return cb_setStartSession_Z;
		}

		/// <summary>
		/// Java callback for setStartSession. It passes the bool to the virtual SetStartSession.
		/// </summary>
		static void n_SetStartSession_Z (IntPtr jnienv, IntPtr native__this, bool startSession)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartSession (startSession);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='setStartSession' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setStartSession", "(Z)V", "GetSetStartSession_ZHandler")]
		public virtual unsafe void SetStartSession (bool startSession)
		{
			// The bool argument goes by value, so only the method ID needs caching.
			if (id_setStartSession_Z == IntPtr.Zero)
				id_setStartSession_Z = JNIEnv.GetMethodID (class_ref, "setStartSession", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStartSession_Z, new JValue (startSession));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setStartSession_Z, new JValue (startSession));
		}

		/// <summary>
		/// Caches for trackEvent. It has the same four parameter types as the static
		/// constructEvent, but it is an instance method with no result.
		/// </summary>
		static IntPtr id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		static Delegate cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for trackEvent overrides. All four arguments are references, including the
		/// boxed Long.
		/// </summary>
		static Delegate GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Java callback for trackEvent. Three borrowed strings are converted and the Long is
		/// resolved to its managed Java.Lang.Long wrapper, then the virtual TrackEvent runs.
		/// </summary>
		static void n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, IntPtr native_action, IntPtr native_label, IntPtr native_value)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// value arrives as a Java object reference, not a primitive long, which is why it goes
			// through GetObject.
			global::Java.Lang.Long value = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TrackEvent (category, action, label, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='trackEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[Register ("trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe void TrackEvent (string category, string action, string label, global::Java.Lang.Long value)
		{
			if (id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			// Local references are made only for the three strings. value keeps its own handle.
			IntPtr native_category = JNIEnv.NewString (category);
			IntPtr native_action = JNIEnv.NewString (action);
			IntPtr native_label = JNIEnv.NewString (label);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_category), new JValue (native_action), new JValue (native_label), new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_category), new JValue (native_action), new JValue (native_label), new JValue (value));
			JNIEnv.DeleteLocalRef (native_category);
			JNIEnv.DeleteLocalRef (native_action);
			JNIEnv.DeleteLocalRef (native_label);
		}

		/// <summary>
		/// Caches for the two-argument trackException overload, which takes a String and a boolean.
		/// </summary>
		static IntPtr id_trackException_Ljava_lang_String_Z;
		static Delegate cb_trackException_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the two-argument trackException overrides. Its delegate takes a string
		/// reference and a bool.
		/// </summary>
		static Delegate GetTrackException_Ljava_lang_String_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Z == null)
				cb_trackException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Z);
			return cb_trackException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java callback for the two-argument trackException. It converts the description and calls
		/// the matching C# overload.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_description, bool fatal)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (description, fatal);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='trackException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("trackException", "(Ljava/lang/String;Z)V", "GetTrackException_Ljava_lang_String_ZHandler")]
		public virtual unsafe void TrackException (string description, bool fatal)
		{
			// The two trackException overloads share one Java name, so the descriptor passed to
			// GetMethodID is what selects this one.
			if (id_trackException_Ljava_lang_String_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Z)V");
			IntPtr native_description = JNIEnv.NewString (description);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackException_Ljava_lang_String_Z, new JValue (native_description), new JValue (fatal));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackException_Ljava_lang_String_Z, new JValue (native_description), new JValue (fatal));
			JNIEnv.DeleteLocalRef (native_description);
		}

		/// <summary>
		/// Caches for the three-argument trackException overload (String, Throwable, boolean). The
		/// field names carry the full descriptor so they stay apart from the two-argument
		/// overload's fields.
		/// </summary>
		static IntPtr id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		static Delegate cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the three-argument trackException overrides. Its delegate carries two
		/// references and a bool.
		/// </summary>
		static Delegate GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Java callback for the three-argument trackException. It resolves the thread name and
		/// Throwable from borrowed references and calls the matching C# overload.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_threadName, IntPtr native_exception, bool fatal)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string threadName = JNIEnv.GetString (native_threadName, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_exception, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (threadName, exception, fatal);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='trackException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[Register ("trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe void TrackException (string threadName, global::Java.Lang.Throwable exception, bool fatal)
		{
			// The descriptor (Ljava/lang/String;Ljava/lang/Throwable;Z)V selects the
			// three-argument Java overload.
			if (id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			// Only threadName needs a local reference, while exception and fatal are passed as
			// they are.
			IntPtr native_threadName = JNIEnv.NewString (threadName);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_threadName), new JValue (exception), new JValue (fatal));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_threadName), new JValue (exception), new JValue (fatal));
			JNIEnv.DeleteLocalRef (native_threadName);
		}

		/// <summary>
		/// Caches for trackTiming, which has the same parameters as constructTiming but no result.
		/// </summary>
		static IntPtr id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		static Delegate cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for trackTiming overrides. The long sits second in the delegate type, matching
		/// Java.
		/// </summary>
		static Delegate GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for trackTiming. It converts three borrowed strings, passes the interval
		/// by value, and calls the virtual TrackTiming.
		/// </summary>
		static void n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, long intervalInMilliseconds, IntPtr native_name, IntPtr native_label)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			__this.TrackTiming (category, intervalInMilliseconds, name, label);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='trackTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackTiming (string category, long intervalInMilliseconds, string name, string label)
		{
			if (id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			IntPtr native_category = JNIEnv.NewString (category);
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_label = JNIEnv.NewString (label);
			// Arguments go in descriptor order: category, the long interval, name, label. The
			// three string references are released after the call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_category), new JValue (intervalInMilliseconds), new JValue (native_name), new JValue (native_label));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_category), new JValue (intervalInMilliseconds), new JValue (native_name), new JValue (native_label));
			JNIEnv.DeleteLocalRef (native_category);
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_label);
		}

		/// <summary>
		/// Caches for trackTransaction(Transaction).
		/// </summary>
		static IntPtr id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		static Delegate cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for trackTransaction overrides. It builds its delegate once.
		/// </summary>
		static Delegate GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Java callback for trackTransaction. It resolves the borrowed Transaction to its managed
		/// wrapper and calls the virtual TrackTransaction.
		/// </summary>
		static void n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transaction)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction transaction = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_transaction, JniHandleOwnership.DoNotTransfer);
			__this.TrackTransaction (transaction);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='trackTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[Register ("trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe void TrackTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction transaction)
		{
			// transaction passes by its own handle, so there is no reference to release
			// afterwards.
			if (id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (transaction));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (transaction));
		}

		/// <summary>
		/// Caches for the no-argument trackView ()V.
		/// </summary>
		static Delegate cb_trackView;
		static IntPtr id_trackView;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the no-argument trackView overrides. Its delegate takes only the env and
		/// receiver.
		/// </summary>
		static Delegate GetTrackViewHandler ()
		{
			if (cb_trackView == null)
				cb_trackView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrackView);
			return cb_trackView;
		}

		/// <summary>
		/// Java callback for the no-argument trackView. It calls the parameterless C# TrackView.
		/// </summary>
		static void n_TrackView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='trackView' and count(parameter)=0]"
		[Register ("trackView", "()V", "GetTrackViewHandler")]
		public virtual unsafe void TrackView ()
		{
			// The descriptor ()V tells this overload apart from trackView(String), which shares
			// the Java name.
			if (id_trackView == IntPtr.Zero)
				id_trackView = JNIEnv.GetMethodID (class_ref, "trackView", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackView);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackView);
		}

		/// <summary>
		/// Caches for trackView(String). They are kept separate from the no-argument overload's
		/// fields.
		/// </summary>
		static IntPtr id_trackView_Ljava_lang_String_;
		static Delegate cb_trackView_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for trackView(String) overrides. It wraps n_TrackView_Ljava_lang_String_ once.
		/// </summary>
		static Delegate GetTrackView_Ljava_lang_String_Handler ()
		{
			if (cb_trackView_Ljava_lang_String_ == null)
				cb_trackView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackView_Ljava_lang_String_);
			return cb_trackView_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for trackView(String). It forwards to the one-argument C# overload, so
		/// overriding TrackView(string) catches these calls without touching the parameterless one.
		/// </summary>
		static void n_TrackView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appScreen)
		{
			global::Com.Google.Analytics.Tracking.Android.GoogleTracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			string appScreen = JNIEnv.GetString (native_appScreen, JniHandleOwnership.DoNotTransfer);
			__this.TrackView (appScreen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker']/method[@name='trackView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackView", "(Ljava/lang/String;)V", "GetTrackView_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackView (string appScreen)
		{
			if (id_trackView_Ljava_lang_String_ == IntPtr.Zero)
				id_trackView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackView", "(Ljava/lang/String;)V");
			// Local reference for appScreen, created just for the call.
			IntPtr native_appScreen = JNIEnv.NewString (appScreen);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackView_Ljava_lang_String_, new JValue (native_appScreen));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackView_Ljava_lang_String_, new JValue (native_appScreen));
			// Releases the appScreen reference now that the Java method has returned.
			JNIEnv.DeleteLocalRef (native_appScreen);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker.SimpleModel']"
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GoogleTracker$SimpleModel", DoNotGenerateAcw=true)]
		public class SimpleModel : global::Java.Lang.Object {
			/// <summary>
			/// Class handle for the nested Java class GoogleTracker$SimpleModel, where $ marks a
			/// nested class in a JNI name. It is separate from the outer GoogleTracker handle, so
			/// SimpleModel members resolve their IDs against their own class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Finds the nested class on first use and returns the stored handle after that.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleTracker$SimpleModel", ref java_class_handle);
				}
			}

			/// <summary>
			/// Threshold class and type for SimpleModel. Exact SimpleModel instances call
			/// virtually, and C# subclasses of it call this Java class nonvirtually.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GoogleTracker.SimpleModel); }
			}

			/// <summary>
			/// Wraps an existing Java SimpleModel handle, with transfer deciding who owns that
			/// reference.
			/// </summary>
			protected SimpleModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate and method-ID caches for getKeysAndValues ()Ljava/util/Map;.
			/// </summary>
			static Delegate cb_getKeysAndValues;
			static IntPtr id_getKeysAndValues;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getKeysAndValues overrides. It wraps n_GetKeysAndValues once.
			/// </summary>
			static Delegate GetGetKeysAndValuesHandler ()
			{
				if (cb_getKeysAndValues == null)
					cb_getKeysAndValues = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeysAndValues);
				return cb_getKeysAndValues;
			}

			/// <summary>
			/// Java callback for getKeysAndValues. It resolves the SimpleModel peer, reads the
			/// virtual KeysAndValues, and returns it to Java as a new local Map reference.
			/// </summary>
			static IntPtr n_GetKeysAndValues (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.KeysAndValues);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only dictionary over Java getKeysAndValues. The returned Map reference is
			/// transferred to FromJniHandle, which wraps it as a JavaDictionary.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> KeysAndValues {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker.SimpleModel']/method[@name='getKeysAndValues' and count(parameter)=0]"
				[Register ("getKeysAndValues", "()Ljava/util/Map;", "GetGetKeysAndValuesHandler")]
				get {
					if (id_getKeysAndValues == IntPtr.Zero)
						id_getKeysAndValues = JNIEnv.GetMethodID (class_ref, "getKeysAndValues", "()Ljava/util/Map;");
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getKeysAndValues), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getKeysAndValues), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Caches for clearTemporaryValues ()V.
			/// </summary>
			static IntPtr id_clearTemporaryValues;
			static Delegate cb_clearTemporaryValues;
#pragma warning disable 0169
			/// <summary>
			/// Connector for clearTemporaryValues overrides. Its delegate has no arguments beyond
			/// the env and receiver.
			/// </summary>
			static Delegate GetClearTemporaryValuesHandler ()
			{
				if (cb_clearTemporaryValues == null)
					cb_clearTemporaryValues = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearTemporaryValues);
				return cb_clearTemporaryValues;
			}

			/// <summary>
			/// Java callback for clearTemporaryValues. It calls the virtual ClearTemporaryValues on
			/// the managed model.
			/// </summary>
			static void n_ClearTemporaryValues (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				__this.ClearTemporaryValues ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker.SimpleModel']/method[@name='clearTemporaryValues' and count(parameter)=0]"
			[Register ("clearTemporaryValues", "()V", "GetClearTemporaryValuesHandler")]
			public virtual unsafe void ClearTemporaryValues ()
			{
				// No arguments and no result, so the method only resolves its ID once and then
				// calls it.
				if (id_clearTemporaryValues == IntPtr.Zero)
					id_clearTemporaryValues = JNIEnv.GetMethodID (class_ref, "clearTemporaryValues", "()V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearTemporaryValues);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_clearTemporaryValues);
			}

			/// <summary>
			/// These caches have the same names as the outer class's get fields. As static fields
			/// of the nested type, they hold method IDs for GoogleTracker$SimpleModel, not for
			/// GoogleTracker.
			/// </summary>
			static IntPtr id_get_Ljava_lang_String_;
			static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for SimpleModel get overrides. It wraps this class's
			/// n_Get_Ljava_lang_String_, not the outer one.
			/// </summary>
			static Delegate GetGet_Ljava_lang_String_Handler ()
			{
				if (cb_get_Ljava_lang_String_ == null)
					cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
				return cb_get_Ljava_lang_String_;
			}

			/// <summary>
			/// Java callback for SimpleModel get. It converts the borrowed p0, calls the virtual
			/// Get, and returns a new local string reference.
			/// </summary>
			static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.NewString (__this.Get (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker.SimpleModel']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
			public virtual unsafe string Get (string p0)
			{
				if (id_get_Ljava_lang_String_ == IntPtr.Zero)
					id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
				// p0 becomes a local string reference that is released after the call. The result
				// reference is transferred to GetString.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Caches for SimpleModel set(String, String), separate from the outer class's fields
			/// of the same name.
			/// </summary>
			static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for SimpleModel set overrides. It builds the delegate once.
			/// </summary>
			static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
				return cb_set_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java callback for SimpleModel set. It converts both borrowed strings and calls the
			/// virtual Set.
			/// </summary>
			static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Set (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker.SimpleModel']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void Set (string p0, string p1)
			{
				if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Creates two local string references for p0 and p1. Both are released after the
				// call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Caches for setAll(Map, Boolean). In its descriptor, the second parameter is the
			/// boxed java.lang.Boolean, not the primitive Z.
			/// </summary>
			static IntPtr id_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			static Delegate cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setAll overrides. Its delegate takes two references, because the
			/// Boolean is a Java object.
			/// </summary>
			static Delegate GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == null)
					cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_);
				return cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Java callback for setAll. It wraps the Map and resolves the Boolean, both borrowed,
			/// then calls the virtual SetAll.
			/// </summary>
			static void n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				// The Boolean arrives as an object reference and is resolved to a
				// Java.Lang.Boolean wrapper rather than a C# bool.
				global::Java.Lang.Boolean p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetAll (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker.SimpleModel']/method[@name='setAll' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.lang.Boolean']]"
			[Register ("setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V", "GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler")]
			public virtual unsafe void SetAll (global::System.Collections.Generic.IDictionary<string, string> p0, global::Java.Lang.Boolean p1)
			{
				if (id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V");
				// Only the map needs a new local reference. p1 is already a Java.Lang.Boolean and
				// is passed by its handle.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAll_Ljava_util_Map_Ljava_lang_Boolean_, new JValue (native_p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAll_Ljava_util_Map_Ljava_lang_Boolean_, new JValue (native_p0), new JValue (p1));
				// Releases the Map reference created for p0. p1 was not created here, so it is
				// left alone.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Caches for setForNextHit(String, String).
			/// </summary>
			static IntPtr id_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setForNextHit overrides. It wraps its callback once.
			/// </summary>
			static Delegate GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_);
				return cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java callback for setForNextHit. It converts both borrowed strings and calls the
			/// virtual SetForNextHit.
			/// </summary>
			static void n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.GoogleTracker.SimpleModel> (native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetForNextHit (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleTracker.SimpleModel']/method[@name='setForNextHit' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void SetForNextHit (string p0, string p1)
			{
				if (id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Creates two local string references, p0 then p1, and releases both after the
				// Java call as Set does.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setForNextHit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setForNextHit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
