/*
 * Exposes two Java classes of the analytics library to C#. The first is an uncaught-exception
 * handler built from a tracker, a service manager and a fallback handler. The second is a service
 * manager, reached through a static accessor, that can dispatch and set a dispatch period. Managed
 * callers use properties and methods that look up a JNI method ID once, cache it in a static field
 * and invoke it on the wrapped Java handle. Java callers of overridable members come in through
 * static n_ methods, reached by delegates cached in cb_ fields, which wrap the raw handles and
 * call the managed virtual member so a managed override can answer Java's calls.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ExceptionReporter", DoNotGenerateAcw=true)]
	public class ExceptionReporter : global::Java.Lang.Object, global::Java.Lang.Thread.IUncaughtExceptionHandler {

		/// <summary>
		/// Cache for the Java class reference, filled by the first FindClass call through
		/// class_ref. It hides the base class's field of the same name, so each bound class keeps
		/// its own reference.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the field by ref, so the lookup by name runs once and later
				// reads return the stored handle.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionReporter", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the boundary between this bound class and any
		/// managed subclass. Members compare GetType() with ThresholdType to choose between virtual
		/// and nonvirtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExceptionReporter); }
		}

		/// <summary>
		/// Used when an existing Java reference is wrapped; transfer says whether this wrapper
		/// takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected ExceptionReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the three-argument Java constructor, looked up on first use and then
		/// reused.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/constructor[@name='ExceptionReporter' and count(parameter)=3 and parameter[1][@type='com.google.analytics.tracking.android.Tracker'] and parameter[2][@type='com.google.analytics.tracking.android.ServiceManager'] and parameter[3][@type='java.lang.Thread.UncaughtExceptionHandler']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V", "")]
		public unsafe ExceptionReporter (global::Com.Google.Analytics.Tracking.Android.ITracker tracker, global::Com.Google.Analytics.Tracking.Android.IServiceManager serviceManager, global::Java.Lang.Thread.IUncaughtExceptionHandler originalHandler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, as when a wrapper is made
			// for an object Java created, so no second Java instance is constructed.
			if (Handle != IntPtr.Zero)
				return;
			
			// A managed subclass needs its own Java peer type. CreateInstance therefore builds an
			// instance of the class registered for GetType(), not of the base Java class, passing
			// the same three arguments.
			if (GetType () != typeof (ExceptionReporter)) {
				SetHandle (
						JNIEnv.CreateInstance (GetType (), "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V", new JValue (tracker), new JValue (serviceManager), new JValue (originalHandler)),
						JniHandleOwnership.TransferLocalRef);
				// Returning here skips the NewObject path below, which would create a plain
				// ExceptionReporter with no tie to the subclass.
				return;
			}

			// The lookup runs only while the cached ID is still zero.
			if (id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_ == IntPtr.Zero)
				id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V");
			// TransferLocalRef hands the local reference from NewObject to this wrapper, which
			// takes ownership of it.
			SetHandle (
					JNIEnv.NewObject (class_ref, id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_, new JValue (tracker), new JValue (serviceManager), new JValue (originalHandler)),
					JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate through which Java-side calls to getExceptionParser are routed; it is built
		/// once, on first request.
		/// </summary>
		static Delegate cb_getExceptionParser;
		/// <summary>
		/// Named in the Register attribute of the ExceptionParser getter. That is how the runtime
		/// finds it when wiring a managed subclass's override to Java.
		/// </summary>
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the Java caller, so the wrapper
			// must not release it.
			Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ExceptionReporter> (native__this, JniHandleOwnership.DoNotTransfer);
			// The managed value, possibly from an override, goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}

		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		/// <summary>
		/// Reverse entry for setExceptionParser. Java's this and argument handles are wrapped
		/// without taking ownership, then the managed setter runs.
		/// </summary>
		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exceptionParser)
		{
			Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ExceptionReporter> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Google.Analytics.Tracking.Android.IExceptionParser exceptionParser = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.IExceptionParser> (native_exceptionParser, JniHandleOwnership.DoNotTransfer);
			__this.ExceptionParser = exceptionParser;
		}

		/// <summary>
		/// Method IDs for the getter and the setter, each fetched separately the first time that
		/// accessor is used.
		/// </summary>
		static IntPtr id_getExceptionParser;
		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/property[@name='exceptionParser']"
		public unsafe virtual global::Com.Google.Analytics.Tracking.Android.IExceptionParser ExceptionParser {
			[global::Android.Runtime.Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");

				// When the object is exactly an ExceptionReporter, the call is virtual. For a
				// managed subclass it is nonvirtual against ThresholdClass, so Java's own
				// getExceptionParser runs instead of dispatching back into the subclass's
				// override, which would loop.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallObjectMethod (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");

				// Same virtual or nonvirtual choice as the getter; the value is passed to Java as
				// its handle through JValue.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
			}
		}

		/// <summary>
		/// Delegate for Java's uncaughtException callbacks into managed code, created once.
		/// </summary>
		static Delegate cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
		{
			if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
				cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_);
			return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entered when Java calls uncaughtException on this object as a thread's handler. The
		/// thread and throwable handles are wrapped, and the managed virtual method is called so an
		/// override sees the failure.
		/// </summary>
		static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t, IntPtr native_e)
		{
			Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ExceptionReporter> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Thread t = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_t, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable e = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.UncaughtException (t, e);
		}

		static IntPtr id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='uncaughtException' and count(parameter)=2 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
		public unsafe virtual void UncaughtException (global::Java.Lang.Thread t, global::Java.Lang.Throwable e)
		{
			// The method ID lookup happens only while the cached value is still zero.
			if (id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V");

			// The nonvirtual call for subclasses lets a managed override call
			// base.UncaughtException and reach Java's implementation without looping back into
			// itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, new JValue (t), new JValue (e));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, new JValue (t), new JValue (e));
		}

	}
}

namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GAServiceManager", DoNotGenerateAcw=true)]
	public class GAServiceManager : global::Java.Lang.Object, global::Com.Google.Analytics.Tracking.Android.IServiceManager {

		/// <summary>
		/// Separate from ExceptionReporter's cache, because each class keeps its own Java class
		/// reference.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/GAServiceManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GAServiceManager); }
		}

		/// <summary>
		/// Wraps a Java reference passed in. There is no public constructor here, so callers obtain
		/// instances through Instance.
		/// </summary>
		protected GAServiceManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getInstance;
		/// <summary>
		/// Static, so there is no virtual or nonvirtual choice. The Java static getInstance is
		/// called on the class, and the returned local reference is owned by the wrapper.
		/// </summary>
		public unsafe static new global::Com.Google.Analytics.Tracking.Android.GAServiceManager Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInstance", "()Lcom/google/analytics/tracking/android/GAServiceManager;", "GetGetInstanceHandler")]
			get {
				// GetStaticMethodID is needed because getInstance is a static Java method; an
				// instance method lookup would not find it.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/analytics/tracking/android/GAServiceManager;");
				return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate Java uses to reach Dispatch on a managed subclass, built once.
		/// </summary>
		static Delegate cb_dispatch;
		static Delegate GetDispatchHandler ()
		{
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

		/// <summary>
		/// Wraps Java's this without taking ownership and calls the managed Dispatch, where an
		/// override may run.
		/// </summary>
		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Analytics.Tracking.Android.GAServiceManager __this = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}

		static IntPtr id_dispatch;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='dispatch' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispatch", "()V", "GetDispatchHandler")]
		public virtual unsafe void Dispatch ()
		{
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");

			// Subclass instances use the nonvirtual call, so Java's dispatch runs rather than
			// re-entering the managed override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_dispatch);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_dispatch);
		}

		static Delegate cb_setDispatchPeriod_I;
		static Delegate GetSetDispatchPeriod_IHandler ()
		{
			if (cb_setDispatchPeriod_I == null)
				cb_setDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDispatchPeriod_I);
			return cb_setDispatchPeriod_I;
		}

		/// <summary>
		/// The int arrives as a plain JNI value and is passed straight on; no range is checked on
		/// this path.
		/// </summary>
		static void n_SetDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int dispatchPeriodInSeconds)
		{
			Com.Google.Analytics.Tracking.Android.GAServiceManager __this = Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDispatchPeriod (dispatchPeriodInSeconds);
		}

		static IntPtr id_setDispatchPeriod_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='setDispatchPeriod' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setDispatchPeriod", "(I)V", "GetSetDispatchPeriod_IHandler")]
		public virtual unsafe void SetDispatchPeriod (int dispatchPeriodInSeconds)
		{
			// The "(I)V" signature must match the Java method exactly for the lookup to find it.
			if (id_setDispatchPeriod_I == IntPtr.Zero)
				id_setDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setDispatchPeriod", "(I)V");

			// The period is wrapped in a JValue, and the virtual or nonvirtual choice is the same
			// as in Dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDispatchPeriod_I, new JValue (dispatchPeriodInSeconds));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_setDispatchPeriod_I, new JValue (dispatchPeriodInSeconds));
		}

	}
}
