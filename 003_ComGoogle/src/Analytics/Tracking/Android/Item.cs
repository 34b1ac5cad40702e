/*
 * Exposes a Java item record and its nested builder to managed code through JNI. Each getter or
 * builder method looks up its Java method ID on first use, caches it in a static field, then calls
 * into Java and converts the result to a managed value or wrapper. Each method also has a static
 * handler and an n_ callback that the runtime uses when Java invokes that method on an object
 * backed by a managed subclass, so managed overrides can answer. A Builder takes SKU, name, price
 * and quantity, can be given a category with SetProductCategory, and Build returns the Item
 * wrapper produced by the Java builder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Analytics.Tracking.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Item']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Item", DoNotGenerateAcw=true)]
	public class Item : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the JNI class reference; it stays zero until class_ref first runs.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first access and stores it in java_class_handle through the
		/// ref argument, so later reads skip the lookup; every method ID in Item is resolved
		/// against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Item", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this decides dispatch in every getter: exactly Item makes a
		/// virtual Java call, while a managed subclass makes a non-virtual call to this class's
		/// Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Item); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
		/// JNI reference it is given.
		/// </summary>
		protected Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Each cb_ field lazily holds the delegate handed to JNI for one callback, and each id_
		/// field holds a method ID; null or IntPtr.Zero means not yet resolved, and being static
		/// they are shared by all instances.
		/// </summary>
		static Delegate cb_getItemPriceInMicros;
		static IntPtr id_getItemPriceInMicros;
		static Delegate cb_getItemQuantity;
		static IntPtr id_getItemQuantity;
		static Delegate cb_getProductCategory;
		static IntPtr id_getProductCategory;
		static Delegate cb_getProductName;
		static IntPtr id_getProductName;
		static Delegate cb_getProductSKU;
		static IntPtr id_getProductSKU;
		/// <summary>
		/// Named in the Register attribute on ItemPriceInMicros; the runtime calls it while
		/// registering native methods, so a Java call to getItemPriceInMicros on a managed
		/// subclass's peer lands in n_GetItemPriceInMicros. The delegate is created once and
		/// reused.
		/// </summary>
		static Delegate GetGetItemPriceInMicrosHandler ()
		{
			if (cb_getItemPriceInMicros == null)
				cb_getItemPriceInMicros = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_GetItemPriceInMicros));
			return cb_getItemPriceInMicros;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java receiver without taking ownership, since that
		/// reference stays with the JNI caller, then reads the virtual property so a managed
		/// override supplies the value.
		/// </summary>
		static long n_GetItemPriceInMicros (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Item __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ItemPriceInMicros;
		}

		public virtual unsafe long ItemPriceInMicros {
			// The signature means no arguments and a long result.
			[global::Android.Runtime.Register ("getItemPriceInMicros", "()J", "GetGetItemPriceInMicrosHandler")]
			get {
				if (id_getItemPriceInMicros == IntPtr.Zero)
					id_getItemPriceInMicros = JNIEnv.GetMethodID (class_ref, "getItemPriceInMicros", "()J");
				try {

					// A managed subclass that overrides this property and calls base would,
					// through a virtual Java call, be routed back into n_GetItemPriceInMicros and
					// its own override again, recursing without end; the non-virtual call against
					// ThresholdClass runs the Java implementation directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getItemPriceInMicros);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, id_getItemPriceInMicros);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy delegate creation as the price handler, routing Java calls of getItemQuantity
		/// to n_GetItemQuantity.
		/// </summary>
		static Delegate GetGetItemQuantityHandler ()
		{
			if (cb_getItemQuantity == null)
				cb_getItemQuantity = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_GetItemQuantity));
			return cb_getItemQuantity;
		}

		static long n_GetItemQuantity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Item __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ItemQuantity;
		}

		public virtual unsafe long ItemQuantity {
			[global::Android.Runtime.Register ("getItemQuantity", "()J", "GetGetItemQuantityHandler")]
			get {
				if (id_getItemQuantity == IntPtr.Zero)
					id_getItemQuantity = JNIEnv.GetMethodID (class_ref, "getItemQuantity", "()J");
				try {

					// Same dispatch rule as the price getter: virtual for exactly Item,
					// non-virtual for subclasses to avoid re-entering a managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getItemQuantity);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, id_getItemQuantity);
				} finally {
				}
			}
		}

		static Delegate GetGetProductCategoryHandler ()
		{
			if (cb_getProductCategory == null)
				cb_getProductCategory = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetProductCategory));
			return cb_getProductCategory;
		}

		/// <summary>
		/// Strings cross JNI as references, so the managed category is turned into a new Java
		/// string that becomes the callback's return value.
		/// </summary>
		static IntPtr n_GetProductCategory (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Item __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ProductCategory);
		}

		public virtual unsafe string ProductCategory {
			[global::Android.Runtime.Register ("getProductCategory", "()Ljava/lang/String;", "GetGetProductCategoryHandler")]
			get {
				if (id_getProductCategory == IntPtr.Zero)
					id_getProductCategory = JNIEnv.GetMethodID (class_ref, "getProductCategory", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductCategory), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getProductCategory), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetProductNameHandler ()
		{
			if (cb_getProductName == null)
				cb_getProductName = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetProductName));
			return cb_getProductName;
		}

		/// <summary>
		/// Same callback shape as the category one: wrap the receiver without ownership, read the
		/// managed property, return a new Java string.
		/// </summary>
		static IntPtr n_GetProductName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Item __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ProductName);
		}

		public virtual unsafe string ProductName {
			[global::Android.Runtime.Register ("getProductName", "()Ljava/lang/String;", "GetGetProductNameHandler")]
			get {
				if (id_getProductName == IntPtr.Zero)
					id_getProductName = JNIEnv.GetMethodID (class_ref, "getProductName", "()Ljava/lang/String;");
				try {

					// Virtual call for exactly Item, non-virtual for subclasses; the string result
					// is converted and its local reference released.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getProductName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetProductSKUHandler ()
		{
			if (cb_getProductSKU == null)
				cb_getProductSKU = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetProductSKU));
			return cb_getProductSKU;
		}

		/// <summary>
		/// Returns the managed SKU to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_GetProductSKU (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Item __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ProductSKU);
		}

		public virtual unsafe string ProductSKU {
			[global::Android.Runtime.Register ("getProductSKU", "()Ljava/lang/String;", "GetGetProductSKUHandler")]
			get {
				if (id_getProductSKU == IntPtr.Zero)
					id_getProductSKU = JNIEnv.GetMethodID (class_ref, "getProductSKU", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductSKU), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getProductSKU), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Item.Builder']"
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Item$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Separate class cache for the nested Java class Item$Builder, so builder method IDs
			/// resolve against the builder class rather than Item.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Item$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps an existing Java builder handle, as the Item constructor does.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Cached ID of the four-argument constructor; the signature means two strings, two
			/// longs and no return value.
			/// </summary>
			static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_JJ;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Item.Builder']/constructor[@name='Item.Builder' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
			[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;JJ)V", "")]
			public unsafe Builder (string productSKU, string productName, long itemPriceInMicros, long itemQuantity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Base construction starts with no handle; if one has already been assigned, this
				// wrapper is already bound to a Java object and no second one is created.
				if (Handle != IntPtr.Zero)
					return;

				// Both strings become local Java references first because both construction paths
				// pass them as JValue arguments; each path deletes them once the Java object
				// exists.
				IntPtr native_productSKU = JNIEnv.NewString (productSKU);
				IntPtr native_productName = JNIEnv.NewString (productName);
				// For a managed subclass, CreateInstance builds the Java class matching the
				// runtime type, so Java-side calls can reach managed overrides; the plain Builder
				// case uses NewObject with the cached constructor ID instead.
				if (GetType () != typeof (Builder)) {
					SetHandle (
							JNIEnv.CreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;JJ)V", new JValue (native_productSKU), new JValue (native_productName), new JValue (itemPriceInMicros), new JValue (itemQuantity)),  JniHandleOwnership.TransferLocalRef);
					JNIEnv.DeleteLocalRef (native_productSKU);
					JNIEnv.DeleteLocalRef (native_productName);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_lang_String_JJ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_JJ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;JJ)V");
				// TransferLocalRef hands the new object's local reference to this wrapper, which
				// then holds it as its handle.
				SetHandle (
						JNIEnv.NewObject (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_JJ, new JValue (native_productSKU), new JValue (native_productName), new JValue (itemPriceInMicros), new JValue (itemQuantity)),  JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_productSKU);
				JNIEnv.DeleteLocalRef (native_productName);
			}

			static Delegate cb_build;
			static IntPtr id_build;
			static Delegate cb_setProductCategory_Ljava_lang_String_;
			static IntPtr id_setProductCategory_Ljava_lang_String_;
			/// <summary>
			/// Lazily creates the delegate that routes Java calls of build on a subclass peer to
			/// n_Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_Build));
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.Item.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item.Builder> (native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle turns the managed Item result into a local JNI reference that
				// can be returned to the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			[global::Android.Runtime.Register ("build", "()Lcom/google/analytics/tracking/android/Item;", "GetBuildHandler")]
			public virtual unsafe global::Com.Google.Analytics.Tracking.Android.Item Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/analytics/tracking/android/Item;");
				try {

					// Dispatch follows the same rule as the Item getters; the returned Java Item
					// is wrapped with TransferLocalRef, so the wrapper takes over the call's local
					// reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_build), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate GetSetProductCategory_Ljava_lang_String_Handler ()
			{
				if (cb_setProductCategory_Ljava_lang_String_ == null)
					cb_setProductCategory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_SetProductCategory_Ljava_lang_String_));
				return cb_setProductCategory_Ljava_lang_String_;
			}

			/// <summary>
			/// Callback for Java calls of setProductCategory on a subclass peer: converts the
			/// argument, runs the managed method and returns its Builder as a local reference.
			/// </summary>
			static IntPtr n_SetProductCategory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productCategory)
			{
				global::Com.Google.Analytics.Tracking.Android.Item.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item.Builder> (native__this, JniHandleOwnership.DoNotTransfer);
				// The incoming string reference belongs to the JNI caller, so it is read with
				// DoNotTransfer and not released here.
				string productCategory = JNIEnv.GetString (native_productCategory, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProductCategory (productCategory));
				return __ret;
			}

			[global::Android.Runtime.Register ("setProductCategory", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Item$Builder;", "GetSetProductCategory_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.Analytics.Tracking.Android.Item.Builder SetProductCategory (string productCategory)
			{
				if (id_setProductCategory_Ljava_lang_String_ == IntPtr.Zero)
					id_setProductCategory_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProductCategory", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Item$Builder;");
				// The argument is converted before the call; the finally block deletes this local
				// reference whether the Java call returns or throws.
				IntPtr native_productCategory = JNIEnv.NewString (productCategory);
				try {
					global::Com.Google.Analytics.Tracking.Android.Item.Builder __result;
					if (GetType () == ThresholdType)
						__result = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setProductCategory_Ljava_lang_String_, new JValue (native_productCategory)), JniHandleOwnership.TransferLocalRef);
					else
						__result = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Item.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_setProductCategory_Ljava_lang_String_, new JValue (native_productCategory)), JniHandleOwnership.TransferLocalRef);
					// The Builder returned from Java is wrapped and handed back, which lets calls
					// chain, for example new Builder(sku, name, price,
					// qty).SetProductCategory(cat).Build().
					return __result;
				} finally {
					JNIEnv.DeleteLocalRef (native_productCategory);
				}
			}
		}

	}
}
