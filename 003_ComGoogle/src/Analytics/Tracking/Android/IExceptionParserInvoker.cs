/*
 * Lets managed code call getDescription on a Java ExceptionParser through JNI, and lets Java call
 * a managed parser the same way. Outbound, GetDescription turns the thread name into a Java
 * string, passes it with the Throwable, and turns the returned Java string back into a managed
 * one. Inbound, n_GetDescription reverses each conversion. The constructor's type check and global
 * class reference work as in the other invokers.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android
{
	[Register ("com/google/analytics/tracking/android/ExceptionParser", DoNotGenerateAcw=true)]
	internal class IExceptionParserInvoker : global::Java.Lang.Object, IExceptionParser {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionParser");
		IntPtr class_ref;

		/// <summary>
		/// Returns an existing managed wrapper for the handle or creates one, with the ownership
		/// mode chosen by the caller.
		/// </summary>
		public static IExceptionParser GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IExceptionParser> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.ExceptionParser"));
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
		/// Throws InvalidCastException before wrapping if the handle is not a Java ExceptionParser.
		/// </summary>
		public IExceptionParserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IExceptionParserInvoker); }
		}

		/// <summary>
		/// Cached in a static field so the four-pointer callback delegate is created only once for
		/// the whole type.
		/// </summary>
		static Delegate cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;

		static Delegate GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static IntPtr n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threadName, IntPtr native_t)
		{
			IExceptionParser __this = global::Java.Lang.Object.GetObject<IExceptionParser> (native__this, JniHandleOwnership.DoNotTransfer);
			string threadName = JNIEnv.GetString (native_threadName, JniHandleOwnership.DoNotTransfer);
			// The Throwable is wrapped without taking over its reference, since Java still owns
			// the argument.
			global::Java.Lang.Throwable t = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_t, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string as a local reference, which is returned to the
			// Java caller as the method result.
			IntPtr __ret = JNIEnv.NewString (__this.GetDescription (threadName, t));
			return __ret;
		}

		IntPtr id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;

		public string GetDescription (string threadName, global::Java.Lang.Throwable t)
		{
			if (id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;");
			IntPtr native_threadName = JNIEnv.NewString (threadName);
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (native_threadName);
			__args [1] = new JValue (t);
			// GetString with TransferLocalRef reads the returned Java string and takes over its
			// local reference, so no separate delete is needed.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, __args), JniHandleOwnership.TransferLocalRef);
			// The argument string is freed only after the call, because Java reads it during the
			// call.
			JNIEnv.DeleteLocalRef (native_threadName);
			return __ret;
		}
	}
}
