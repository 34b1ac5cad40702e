using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	/// <summary>
	///  Interface used for customizing the description string used for all automatic exceptions tracked.
	///  <para></para>
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ExceptionParser']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ExceptionParser", "", "Com.Google.Analytics.Tracking.Android.IExceptionParserInvoker")]
	public interface IExceptionParser : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		///  Same as (Throwable) except used for legacy reasons. Not Recommended.
		/// </summary>
		/// <param name="threadName">Name of the thread where the uncaught exception occurred.</param>
		/// <param name="t">The uncaught exception.</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ExceptionParser']/method[@name='getDescription' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Google.Analytics.Tracking.Android.IExceptionParserInvoker, GoogleAnalyticsBinding")]
		string GetDescription (string threadName, Java.Lang.Throwable t);

	}
}
