/*
 * Lets managed code call a Java ServiceManager's dispatch and setDispatchPeriod methods through
 * JNI, and forwards Java calls of those methods to a managed IServiceManager. The constructor
 * checks the handle's type and keeps a global reference to its class. Each public method then
 * resolves and caches its method ID on first use, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android
{
	[Register ("com/google/analytics/tracking/android/ServiceManager", DoNotGenerateAcw=true)]
	internal class IServiceManagerInvoker : global::Java.Lang.Object, IServiceManager {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ServiceManager");
		IntPtr class_ref;

		/// <summary>
		/// Static factory that reuses or creates the managed wrapper for a JNI handle under the
		/// given ownership mode.
		/// </summary>
		public static IServiceManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IServiceManager> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.ServiceManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validation happens before the base constructor stores the handle, so an object of the
		/// wrong class never becomes a wrapper.
		/// </summary>
		public IServiceManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IServiceManagerInvoker); }
		}

		static Delegate cb_dispatch;

		/// <summary>
		/// Creates and caches the parameterless callback delegate the first time it is requested.
		/// </summary>
		static Delegate GetDispatchHandler ()
		{
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller owns native__this, so the peer is looked up without transferring the
			// reference.
			IServiceManager __this = global::Java.Lang.Object.GetObject<IServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}

		IntPtr id_dispatch;

		public void Dispatch ()
		{
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");
			// "()V" takes no arguments, so no JValue array is built here.
			JNIEnv.CallVoidMethod (Handle, id_dispatch);
		}

		static Delegate cb_setDispatchPeriod_I;

		static Delegate GetSetDispatchPeriod_IHandler ()
		{
			if (cb_setDispatchPeriod_I == null)
				cb_setDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDispatchPeriod_I);
			return cb_setDispatchPeriod_I;
		}

		/// <summary>
		/// The Java int arrives as a C# int and is handed to the managed implementation unchanged.
		/// </summary>
		static void n_SetDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int dispatchPeriodInSeconds)
		{
			IServiceManager __this = global::Java.Lang.Object.GetObject<IServiceManager> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDispatchPeriod (dispatchPeriodInSeconds);
		}

		IntPtr id_setDispatchPeriod_I;

		public void SetDispatchPeriod (int dispatchPeriodInSeconds)
		{
			if (id_setDispatchPeriod_I == IntPtr.Zero)
				id_setDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setDispatchPeriod", "(I)V");
			JValue[] __args = new JValue [1];
			// The seconds value is passed unchanged, with no range check here.
			__args [0] = new JValue (dispatchPeriodInSeconds);
			JNIEnv.CallVoidMethod (Handle, id_setDispatchPeriod_I, __args);
		}
	}
}
