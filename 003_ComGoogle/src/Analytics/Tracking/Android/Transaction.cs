/*
 * Exposes a Java transaction object and its nested builder to managed code over JNI. Each property
 * read, AddItem call and builder call is forwarded to the matching Java method. Each member looks
 * up its Java method ID once, caches it in a static field, then calls through Handle, converting
 * Java strings, lists and objects into managed values. Calls also go the other way: each Register
 * attribute names a handler factory whose n_ method lets Java reach a managed override, wrapping
 * the Java receiver and converting the managed result back into a JNI handle. A Transaction comes
 * from Builder.Build, after the builder is constructed with an ID and a total cost and given
 * affiliation, shipping and tax through chained setters; Transaction's only constructor wraps an
 * existing Java reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Transaction", DoNotGenerateAcw=true)]
	public class Transaction : global::Java.Lang.Object
	{
		/// <summary>
		/// Holds the Java class reference that the first FindClass call through class_ref fills in;
		/// it stays IntPtr.Zero until then. Builder keeps its own separate field of the same name.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passes java_class_handle by ref so FindClass looks the class up once and returns the
		/// stored reference on later reads; every GetMethodID call below depends on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType: when the runtime type is a managed subclass, members call the
		/// Java method non-virtually on this class. The Java implementation then runs instead of
		/// dispatching back into a managed override and looping.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Transaction); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// javaReference. Results wrapped through GetObject, as in Builder.Build, rely on this
		/// constructor.
		/// </summary>
		protected Transaction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of Affiliation; null until
		/// GetGetAffiliationHandler first runs, then reused.
		/// </summary>
		static Delegate cb_getAffiliation;
		/// <summary>
		/// Java method ID for getAffiliation, looked up on the first read of Affiliation;
		/// IntPtr.Zero means not yet looked up.
		/// </summary>
		static IntPtr id_getAffiliation;

		/// <summary>
		/// Named in the Register attribute on Affiliation, so the runtime finds it by that string
		/// when Java must call a managed override. JNINativeWrapper wraps n_GetAffiliation before
		/// the result is cached.
		/// </summary>
		static Delegate GetGetAffiliationHandler ()
		{
			if (cb_getAffiliation == null)
				cb_getAffiliation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAffiliation);
			return cb_getAffiliation;
		}

		/// <summary>
		/// Entry point when Java calls getAffiliation on an object whose managed type overrides
		/// Affiliation: resolves the managed peer, reads the property virtually and hands a new
		/// Java string back.
		/// </summary>
		static IntPtr n_GetAffiliation (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller and the wrapper must
			// not release it.
			global::Com.Google.Analytics.Tracking.Android.Transaction __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the Java string as a local reference, which becomes the return
			// value of the Java call.
			return JNIEnv.NewString (__this.Affiliation);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getAffiliation' and count(parameter)=0]"
		[Register ("getAffiliation", "()Ljava/lang/String;", "GetGetAffiliationHandler")]
		public virtual unsafe string Affiliation {
			get {
				// The lookup repeats on each read until an ID is stored; two threads racing here
				// both look up and store the same ID.
				if (id_getAffiliation == IntPtr.Zero)
					id_getAffiliation = JNIEnv.GetMethodID (class_ref, "getAffiliation", "()Ljava/lang/String;");
				try {

					// Exact Transaction instances use a virtual call; subclasses use the
					// non-virtual form through ThresholdClass. TransferLocalRef lets GetString
					// delete the returned local reference after copying it into a managed string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAffiliation), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getAffiliation), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as the Affiliation members, but the value crossing JNI is a java.util.List
		/// of Item.
		/// </summary>
		static Delegate cb_getItems;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through the handler name string in the Register attribute on Items, never
		/// by a direct call in this class.
		/// </summary>
		static Delegate GetGetItemsHandler ()
		{
			if (cb_getItems == null)
				cb_getItems = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetItems);
			return cb_getItems;
		}

		/// <summary>
		/// Runs when Java calls getItems on an object whose managed type overrides Items.
		/// </summary>
		static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Transaction __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed list from the override into a Java list reference
			// returned to the caller.
			return global::Android.Runtime.JavaList<global::Com.Google.Analytics.Tracking.Android.Item>.ToLocalJniHandle (__this.Items);
		}
#pragma warning restore 0169

		static IntPtr id_getItems;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getItems' and count(parameter)=0]"
		[Register ("getItems", "()Ljava/util/List;", "GetGetItemsHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Google.Analytics.Tracking.Android.Item> Items {
			get {
				if (id_getItems == IntPtr.Zero)
					id_getItems = JNIEnv.GetMethodID (class_ref, "getItems", "()Ljava/util/List;");
				try {

					// FromJniHandle takes over the returned local reference because of
					// TransferLocalRef, and from it builds the IList<Item> result.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Google.Analytics.Tracking.Android.Item>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getItems), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Google.Analytics.Tracking.Android.Item>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getItems), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Shipping cost, total cost and tax all repeat one shape: a long crosses JNI by value with
		/// signature ()J, so neither direction creates or frees a reference.
		/// </summary>
		static Delegate cb_getShippingCostInMicros;
#pragma warning disable 0169
		static Delegate GetGetShippingCostInMicrosHandler ()
		{
			if (cb_getShippingCostInMicros == null)
				cb_getShippingCostInMicros = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetShippingCostInMicros);
			return cb_getShippingCostInMicros;
		}

		/// <summary>
		/// The long goes back to Java unchanged; unlike the string and list members, no conversion
		/// is needed.
		/// </summary>
		static long n_GetShippingCostInMicros (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Transaction __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShippingCostInMicros;
		}
#pragma warning restore 0169

		static IntPtr id_getShippingCostInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getShippingCostInMicros' and count(parameter)=0]"
		[Register ("getShippingCostInMicros", "()J", "GetGetShippingCostInMicrosHandler")]
		public virtual unsafe long ShippingCostInMicros {
			get {
				if (id_getShippingCostInMicros == IntPtr.Zero)
					id_getShippingCostInMicros = JNIEnv.GetMethodID (class_ref, "getShippingCostInMicros", "()J");
				try {

					// CallLongMethod returns the Java long directly; no local reference is
					// involved, so the finally block has nothing to release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getShippingCostInMicros);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, id_getShippingCostInMicros);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of TotalCostInMicros, filled on first use of
		/// its handler.
		/// </summary>
		static Delegate cb_getTotalCostInMicros;
#pragma warning disable 0169
		static Delegate GetGetTotalCostInMicrosHandler ()
		{
			if (cb_getTotalCostInMicros == null)
				cb_getTotalCostInMicros = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTotalCostInMicros);
			return cb_getTotalCostInMicros;
		}

		/// <summary>
		/// Runs when Java calls getTotalCostInMicros on an object whose managed type overrides
		/// TotalCostInMicros.
		/// </summary>
		static long n_GetTotalCostInMicros (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Transaction __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TotalCostInMicros;
		}
#pragma warning restore 0169

		static IntPtr id_getTotalCostInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTotalCostInMicros' and count(parameter)=0]"
		[Register ("getTotalCostInMicros", "()J", "GetGetTotalCostInMicrosHandler")]
		public virtual unsafe long TotalCostInMicros {
			get {
				if (id_getTotalCostInMicros == IntPtr.Zero)
					id_getTotalCostInMicros = JNIEnv.GetMethodID (class_ref, "getTotalCostInMicros", "()J");
				try {

					// Reads the total cost from the Java object; Builder takes this value as a
					// constructor argument and exposes no setter for it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getTotalCostInMicros);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, id_getTotalCostInMicros);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of TotalTaxInMicros, filled on first use of
		/// its handler.
		/// </summary>
		static Delegate cb_getTotalTaxInMicros;
#pragma warning disable 0169
		static Delegate GetGetTotalTaxInMicrosHandler ()
		{
			if (cb_getTotalTaxInMicros == null)
				cb_getTotalTaxInMicros = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTotalTaxInMicros);
			return cb_getTotalTaxInMicros;
		}

		/// <summary>
		/// Returns the managed override's long to Java by value.
		/// </summary>
		static long n_GetTotalTaxInMicros (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Transaction __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TotalTaxInMicros;
		}
#pragma warning restore 0169

		static IntPtr id_getTotalTaxInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTotalTaxInMicros' and count(parameter)=0]"
		[Register ("getTotalTaxInMicros", "()J", "GetGetTotalTaxInMicrosHandler")]
		public virtual unsafe long TotalTaxInMicros {
			get {
				if (id_getTotalTaxInMicros == IntPtr.Zero)
					id_getTotalTaxInMicros = JNIEnv.GetMethodID (class_ref, "getTotalTaxInMicros", "()J");
				try {

					// Same dispatch rule as the other getters: virtual for exact Transaction,
					// non-virtual through ThresholdClass for managed subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getTotalTaxInMicros);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, id_getTotalTaxInMicros);
				} finally {
				}
			}
		}

		/// <summary>
		/// TransactionId follows the Affiliation pattern: a Java string is converted to a managed
		/// string on read, and a new Java string is handed back on callback.
		/// </summary>
		static Delegate cb_getTransactionId;
#pragma warning disable 0169
		static Delegate GetGetTransactionIdHandler ()
		{
			if (cb_getTransactionId == null)
				cb_getTransactionId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransactionId);
			return cb_getTransactionId;
		}

		/// <summary>
		/// Runs when Java calls getTransactionId on an object whose managed type overrides
		/// TransactionId.
		/// </summary>
		static IntPtr n_GetTransactionId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Transaction __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TransactionId);
		}
#pragma warning restore 0169

		static IntPtr id_getTransactionId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTransactionId' and count(parameter)=0]"
		[Register ("getTransactionId", "()Ljava/lang/String;", "GetGetTransactionIdHandler")]
		public virtual unsafe string TransactionId {
			get {
				if (id_getTransactionId == IntPtr.Zero)
					id_getTransactionId = JNIEnv.GetMethodID (class_ref, "getTransactionId", "()Ljava/lang/String;");
				try {

					// GetString takes over the local reference from the call and deletes it once
					// the managed string is built.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTransactionId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getTransactionId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_addItem_Lcom_google_analytics_tracking_android_Item_;
#pragma warning disable 0169
		static Delegate GetAddItem_Lcom_google_analytics_tracking_android_Item_Handler ()
		{
			if (cb_addItem_Lcom_google_analytics_tracking_android_Item_ == null)
				cb_addItem_Lcom_google_analytics_tracking_android_Item_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddItem_Lcom_google_analytics_tracking_android_Item_);
			return cb_addItem_Lcom_google_analytics_tracking_android_Item_;
		}

		/// <summary>
		/// Callback for Java calls to addItem on an object whose managed type overrides AddItem.
		/// Both the receiver and the item are wrapped without taking over the caller's references,
		/// and then the override runs.
		/// </summary>
		static void n_AddItem_Lcom_google_analytics_tracking_android_Item_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Com.Google.Analytics.Tracking.Android.Transaction __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer again: the item reference remains owned by the Java caller.
			global::Com.Google.Analytics.Tracking.Android.Item item = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item> (native_item, JniHandleOwnership.DoNotTransfer);
			__this.AddItem (item);
		}
#pragma warning restore 0169

		static IntPtr id_addItem_Lcom_google_analytics_tracking_android_Item_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='addItem' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Item']]"
		[Register ("addItem", "(Lcom/google/analytics/tracking/android/Item;)V", "GetAddItem_Lcom_google_analytics_tracking_android_Item_Handler")]
		public virtual unsafe void AddItem (global::Com.Google.Analytics.Tracking.Android.Item item)
		{
			// The method ID is fetched before the try block, so a failed lookup throws before any
			// arguments are built.
			if (id_addItem_Lcom_google_analytics_tracking_android_Item_ == IntPtr.Zero)
				id_addItem_Lcom_google_analytics_tracking_android_Item_ = JNIEnv.GetMethodID (class_ref, "addItem", "(Lcom/google/analytics/tracking/android/Item;)V");
			try {
				// JNI takes arguments as a JValue array; its one slot carries the Item by its Java
				// handle.
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (item);
				// Same dispatch rule as the getters, so an overriding AddItem that calls the base
				// version reaches Java instead of recursing into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addItem_Lcom_google_analytics_tracking_android_Item_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_addItem_Lcom_google_analytics_tracking_android_Item_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Nested wrapper for the Java Transaction$Builder class, with its own class reference and
		/// ID caches, separate from Transaction's fields of the same names.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Transaction$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Transaction.Builder); }
			}

			/// <summary>
			/// Wraps an existing Java builder; the chained setters return instances through
			/// GetObject rather than through the public constructor.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Constructor ID for &lt;init&gt;(String, long), looked up only on the path for exact
			/// Builder instances.
			/// </summary>
			static IntPtr id_ctor_Ljava_lang_String_J;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/constructor[@name='Transaction.Builder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
			[Register (".ctor", "(Ljava/lang/String;J)V", "")]
			public unsafe Builder (string transactionId, long totalCostInMicros) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java peer is already attached to this object, so no
				// second Java builder is created.
				if (Handle != IntPtr.Zero)
					return;

				// The JNI string is created before the try block, so if NewString throws there is
				// nothing to release. Once made, it is released in the finally block, whatever
				// happens inside the try.
				IntPtr native_transactionId = JNIEnv.NewString (transactionId);
				try {
					JValue[] __args = new JValue [2];
					__args [0] = new JValue (native_transactionId);
					__args [1] = new JValue (totalCostInMicros);
					// For a managed subclass, CreateInstance creates the Java type registered for
					// GetType() with the same signature, so Java calls on the new object can reach
					// managed overrides. The cached constructor ID below is then never used.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								JNIEnv.CreateInstance (GetType (), "(Ljava/lang/String;J)V", __args),
								JniHandleOwnership.TransferLocalRef);
						return;
					}

					if (id_ctor_Ljava_lang_String_J == IntPtr.Zero)
						id_ctor_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;J)V");
					// NewObject returns a local reference; TransferLocalRef lets SetHandle take it
					// over as this object's handle.
					SetHandle (
							JNIEnv.NewObject (class_ref, id_ctor_Ljava_lang_String_J, __args),
							JniHandleOwnership.TransferLocalRef);
				} finally {
					// The Java string is a local reference that the callee does not own.
					JNIEnv.DeleteLocalRef (native_transactionId);
				}
			}

			/// <summary>
			/// Delegate cache for Java calls to build on a builder whose managed type overrides
			/// Build.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Wraps the Java receiver without taking its reference, runs the managed Build, and
			/// returns the Transaction to Java as a local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.Transaction.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/google/analytics/tracking/android/Transaction;", "GetBuildHandler")]
			public virtual unsafe global::Com.Google.Analytics.Tracking.Android.Transaction Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/analytics/tracking/android/Transaction;");
				try {

					// GetObject with TransferLocalRef takes over the reference Java returns and
					// yields a Transaction wrapper, using the protected constructor when none
					// exists yet.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_build), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setAffiliation callbacks from Java.
			/// </summary>
			static Delegate cb_setAffiliation_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetAffiliation_Ljava_lang_String_Handler ()
			{
				if (cb_setAffiliation_Ljava_lang_String_ == null)
					cb_setAffiliation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAffiliation_Ljava_lang_String_);
				return cb_setAffiliation_Ljava_lang_String_;
			}

			static IntPtr n_SetAffiliation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_affiliation)
			{
				global::Com.Google.Analytics.Tracking.Android.Transaction.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string argument is copied to a managed string without being deleted,
				// since the reference belongs to the Java caller.
				string affiliation = JNIEnv.GetString (native_affiliation, JniHandleOwnership.DoNotTransfer);
				// The builder returned by the managed override goes back to Java as a local
				// reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAffiliation (affiliation));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setAffiliation_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setAffiliation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAffiliation", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;", "GetSetAffiliation_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Builder SetAffiliation (string affiliation)
			{
				if (id_setAffiliation_Ljava_lang_String_ == IntPtr.Zero)
					id_setAffiliation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAffiliation", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				// Unlike the long setters, this setter creates a Java string, so it must free it
				// in the finally block after the call, even when the call throws.
				IntPtr native_affiliation = JNIEnv.NewString (affiliation);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_affiliation);
					global::Com.Google.Analytics.Tracking.Android.Transaction.Builder __ret;
					// Whatever builder Java returns is wrapped through GetObject, so calls such as
					// SetAffiliation(a).SetTotalTaxInMicros(t) can chain on the managed side.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setAffiliation_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_setAffiliation_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_affiliation);
				}
			}

			/// <summary>
			/// Delegate cache for setShippingCostInMicros callbacks from Java.
			/// </summary>
			static Delegate cb_setShippingCostInMicros_J;
#pragma warning disable 0169
			static Delegate GetSetShippingCostInMicros_JHandler ()
			{
				if (cb_setShippingCostInMicros_J == null)
					cb_setShippingCostInMicros_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetShippingCostInMicros_J);
				return cb_setShippingCostInMicros_J;
			}

			/// <summary>
			/// The long arrives by value; only the builder result needs a JNI handle.
			/// </summary>
			static IntPtr n_SetShippingCostInMicros_J (IntPtr jnienv, IntPtr native__this, long shippingCostInMicros)
			{
				global::Com.Google.Analytics.Tracking.Android.Transaction.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetShippingCostInMicros (shippingCostInMicros));
			}
#pragma warning restore 0169

			static IntPtr id_setShippingCostInMicros_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setShippingCostInMicros' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setShippingCostInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;", "GetSetShippingCostInMicros_JHandler")]
			public virtual unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Builder SetShippingCostInMicros (long shippingCostInMicros)
			{
				if (id_setShippingCostInMicros_J == IntPtr.Zero)
					id_setShippingCostInMicros_J = JNIEnv.GetMethodID (class_ref, "setShippingCostInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				try {
					JValue[] __args = new JValue [1];
					// A long goes into the JValue directly, so nothing needs freeing and the
					// finally block has no work.
					__args [0] = new JValue (shippingCostInMicros);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setShippingCostInMicros_J, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_setShippingCostInMicros_J, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setTotalTaxInMicros callbacks from Java.
			/// </summary>
			static Delegate cb_setTotalTaxInMicros_J;
#pragma warning disable 0169
			static Delegate GetSetTotalTaxInMicros_JHandler ()
			{
				if (cb_setTotalTaxInMicros_J == null)
					cb_setTotalTaxInMicros_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetTotalTaxInMicros_J);
				return cb_setTotalTaxInMicros_J;
			}

			/// <summary>
			/// Wraps the receiver without taking its reference, passes the tax value to the managed
			/// override, and returns its builder to Java as a local reference.
			/// </summary>
			static IntPtr n_SetTotalTaxInMicros_J (IntPtr jnienv, IntPtr native__this, long totalTaxInMicros)
			{
				global::Com.Google.Analytics.Tracking.Android.Transaction.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTotalTaxInMicros (totalTaxInMicros));
			}
#pragma warning restore 0169

			static IntPtr id_setTotalTaxInMicros_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setTotalTaxInMicros' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTotalTaxInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;", "GetSetTotalTaxInMicros_JHandler")]
			public virtual unsafe global::Com.Google.Analytics.Tracking.Android.Transaction.Builder SetTotalTaxInMicros (long totalTaxInMicros)
			{
				if (id_setTotalTaxInMicros_J == IntPtr.Zero)
					id_setTotalTaxInMicros_J = JNIEnv.GetMethodID (class_ref, "setTotalTaxInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (totalTaxInMicros);
					// Dispatch and wrapping match SetShippingCostInMicros; only the Java method
					// and the value set differ.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setTotalTaxInMicros_J, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_setTotalTaxInMicros_J, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		} // Com.Google.Analytics.Tracking.Android.Transaction.Builder
		
	} // Com.Google.Analytics.Tracking.Android.Transaction
}
