/*
 * Exposes the Java analytics class EasyTracker to managed code through JNI. The Java class
 * reference and each method ID are looked up on first use and then cached in static fields.
 * Instance and Tracker call static Java getters and wrap the references they return. ActivityStart
 * and ActivityStop pass an Activity on to the Java object. Each n_ method, together with the
 * Get…Handler that builds its delegate, is the way a call made in Java reaches a managed override.
 * DoNotGenerateAcw means no Java wrapper class is generated for this type.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/EasyTracker", DoNotGenerateAcw=true)]
	public class EasyTracker : global::Java.Lang.Object {

		/// <summary>
		/// Passed by ref to FindClass, which stores the class reference here on the first lookup
		/// and returns the stored one afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/EasyTracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this binding
		/// stands for; the virtual methods below compare against them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EasyTracker); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says how ownership of the
		/// handle is handled.
		/// </summary>
		protected EasyTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getInstance;
		public static unsafe global::Com.Google.Analytics.Tracking.Android.EasyTracker Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/google/analytics/tracking/android/EasyTracker;", "")]
			get {
				// The method ID is looked up on the first call and then reused from the static
				// field.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/analytics/tracking/android/EasyTracker;");
				// TransferLocalRef lets the wrapper take over the local reference that the static
				// call returned.
				return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTracker;
		public static unsafe global::Com.Google.Analytics.Tracking.Android.ITracker Tracker {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='getTracker' and count(parameter)=0]"
			[Register ("getTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "")]
			get {
				if (id_getTracker == IntPtr.Zero)
					id_getTracker = JNIEnv.GetStaticMethodID (class_ref, "getTracker", "()Lcom/google/analytics/tracking/android/Tracker;");
				// Returns the interface type ITracker and wraps it in the same way as Instance.
				return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ITracker> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getTracker), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_activityStart_Landroid_app_Activity_;
		/// <summary>
		/// The delegate is created once. The connector name in ActivityStart's Register attribute
		/// points Java here when it needs a managed override.
		/// </summary>
		static Delegate GetActivityStart_Landroid_app_Activity_Handler ()
		{
			if (cb_activityStart_Landroid_app_Activity_ == null)
				cb_activityStart_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ActivityStart_Landroid_app_Activity_);
			return cb_activityStart_Landroid_app_Activity_;
		}

		static void n_ActivityStart_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: both handles belong to the Java caller, so the wrappers only borrow
			// them.
			Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActivityStart (p0);
		}

		static IntPtr id_activityStart_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='activityStart' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("activityStart", "(Landroid/app/Activity;)V", "GetActivityStart_Landroid_app_Activity_Handler")]
		public virtual unsafe void ActivityStart (global::Android.App.Activity p0)
		{
			if (id_activityStart_Landroid_app_Activity_ == IntPtr.Zero)
				id_activityStart_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "activityStart", "(Landroid/app/Activity;)V");
			// When the object is exactly an EasyTracker, a normal virtual Java call is made. For a
			// managed subclass, the nonvirtual call runs EasyTracker's own Java method, so a base
			// call from an override does not come back into the override through n_ActivityStart.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_activityStart_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_activityStart_Landroid_app_Activity_, new JValue (p0));
		}

		static Delegate cb_activityStop_Landroid_app_Activity_;
		static Delegate GetActivityStop_Landroid_app_Activity_Handler ()
		{
			if (cb_activityStop_Landroid_app_Activity_ == null)
				cb_activityStop_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ActivityStop_Landroid_app_Activity_);
			return cb_activityStop_Landroid_app_Activity_;
		}

		/// <summary>
		/// The Java entry for activityStop. It borrows both handles the same way as
		/// n_ActivityStart.
		/// </summary>
		static void n_ActivityStop_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActivityStop (p0);
		}

		static IntPtr id_activityStop_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='activityStop' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("activityStop", "(Landroid/app/Activity;)V", "GetActivityStop_Landroid_app_Activity_Handler")]
		public virtual unsafe void ActivityStop (global::Android.App.Activity p0)
		{
			if (id_activityStop_Landroid_app_Activity_ == IntPtr.Zero)
				id_activityStop_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "activityStop", "(Landroid/app/Activity;)V");
			// Dispatches the same way as ActivityStart, for the same reason.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_activityStop_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_activityStop_Landroid_app_Activity_, new JValue (p0));
		}
	}
}
