/*
 * Wraps a JNI handle to a Java object that implements IAnalyticsService and presents it as the
 * .NET interface. The constructor checks the handle against java_class_ref, then keeps a global
 * ref to the object's own runtime class. Method IDs are looked up against that class on first
 * call. Managed calls reach Java through those cached IDs. The static n_ methods, which their
 * Get…Handler factories wrap in delegates, carry calls from Java back to the managed object found
 * from the handle. Dispose frees the class ref before base disposal.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Gms.Analytics.Internal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/interface[@name='IAnalyticsService']"
	[Register ("com/google/android/gms/analytics/internal/IAnalyticsService", DoNotGenerateAcw=true)]
	internal class IAnalyticsServiceInvoker : Java.Lang.Object, global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService {

		/// <summary>
		/// Resolved once, when the type is initialized. Validate uses it only for the instance
		/// check; method lookups use class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/analytics/internal/IAnalyticsService");
		IntPtr class_ref;

		public static global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base initializer, before the base constructor. A handle of the wrong
		/// Java type therefore throws InvalidCastException before the wrapper is set up. The
		/// message names the object's actual class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						("com.google.android.gms.analytics.internal.IAnalyticsService")));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after the delete keeps a repeated Dispose from deleting the same
			// global ref twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnalyticsServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives the concrete class of the instance, not the interface, so
			// method IDs resolve against the implementation. The local ref is promoted to a global
			// ref so it stays valid beyond this call, then the local ref is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this invoker's class and .NET type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAnalyticsServiceInvoker); }
		}


		static Delegate cb_clearHits;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and reuses it afterwards. The method name matches
		/// the handler named in the connector string of IAnalyticsService.ClearHits.
		/// </summary>
		static Delegate GetClearHitsHandler ()
		{
			if (cb_clearHits == null)
				cb_clearHits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearHits);
			return cb_clearHits;
		}

		/// <summary>
		/// Entry point for calls from Java. DoNotTransfer leaves the incoming ref owned by the
		/// caller.
		/// </summary>
		static void n_ClearHits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, JniHandleOwnership.DoNotTransfer); 
			__this.ClearHits ();
		}
#pragma warning restore 0169

		IntPtr id_clearHits;
		public unsafe void ClearHits ()
		{
			// The method ID is cached per instance and needs the class_ref set by the constructor.
			if (id_clearHits == IntPtr.Zero)
				id_clearHits = JNIEnv.GetMethodID (class_ref, "clearHits", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clearHits);
		}

		static Delegate cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == null)
				cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_);
			return cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		}

		/// <summary>
		/// Each reference argument becomes a managed view without taking ownership. The long p1
		/// crosses JNI by value, so it needs no conversion.
		/// </summary>
		static void n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, JniHandleOwnership.DoNotTransfer); 
			global::System.Collections.IDictionary p0 = (global::System.Collections.IDictionary) global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3 = global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		public unsafe void SendHit (global::System.Collections.IDictionary p0, long p1, string p2, global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3)
		{
			if (id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V");
			// Each reference argument becomes a new local ref. They are deleted after the call so
			// repeated calls do not fill the JNI local-ref table.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.ToLocalJniHandle (p3);
			// The four JValues must follow the Java parameter order in the signature string: Map,
			// long, String, List. stackalloc is why the method is marked unsafe.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, JniHandleOwnership.DoNotTransfer); 
			// The managed IBinder result is returned to Java as a new local ref.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// TransferLocalRef gives the wrapper ownership of the returned local ref, so no
			// DeleteLocalRef follows here.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}
	}
}
