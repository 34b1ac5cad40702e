/*
 * Exposes a Java analytics interface as the .NET IAnalytics, where each member is bound to one
 * Java method by its Register attribute. The first string is the Java method name and the second
 * is its JNI signature. The third, the connector, gives a handler method name before the colon,
 * and after it the type, IAnalyticsInvoker, and the GoogleAnalyticsBinding assembly where that
 * handler is found. Trackers are reached through DefaultTracker or GetTracker with a tracking id.
 * RequestAppOptOut takes an IAnalyticsAppOptOutCallback, whose ReportAppOptOut receives a bool.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Analytics", "", "Com.Google.Analytics.Tracking.Android.IAnalyticsInvoker")]
	public interface IAnalytics : global::Android.Runtime.IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics']/method[@name='getDefaultTracker' and count(parameter)=0]"
		global::Com.Google.Analytics.Tracking.Android.ITracker DefaultTracker {
			// The getter maps to Java getDefaultTracker, whose signature "()L…Tracker;" takes no
			// arguments and returns a Tracker object reference.
			[Register ("getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "GetGetDefaultTrackerHandler:Com.Google.Analytics.Tracking.Android.IAnalyticsInvoker, GoogleAnalyticsBinding")]
			get;
			// The setter needs its own attribute because it maps to a separate Java method,
			// setDefaultTracker, which takes a Tracker and returns void (the trailing V). One .NET
			// property therefore stands for a pair of Java methods.
			[Register ("setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler:Com.Google.Analytics.Tracking.Android.IAnalyticsInvoker, GoogleAnalyticsBinding")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics']/method[@name='debugEnabled' and count(parameter)=0]"
		[Register ("debugEnabled", "()Z", "GetDebugEnabledHandler:Com.Google.Analytics.Tracking.Android.IAnalyticsInvoker, GoogleAnalyticsBinding")]
		bool DebugEnabled ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics']/method[@name='getTracker' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;", "GetGetTracker_Ljava_lang_String_Handler:Com.Google.Analytics.Tracking.Android.IAnalyticsInvoker, GoogleAnalyticsBinding")]
		global::Com.Google.Analytics.Tracking.Android.ITracker GetTracker (string trackingId);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics']/method[@name='requestAppOptOut' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Analytics.AppOptOutCallback']]"
		[Register ("requestAppOptOut", "(Lcom/google/analytics/tracking/android/Analytics$AppOptOutCallback;)V", "GetRequestAppOptOut_Lcom_google_analytics_tracking_android_Analytics_AppOptOutCallback_Handler:Com.Google.Analytics.Tracking.Android.IAnalyticsInvoker, GoogleAnalyticsBinding")]
		void RequestAppOptOut (global::Com.Google.Analytics.Tracking.Android.IAnalyticsAppOptOutCallback callback);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics']/method[@name='setAppOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAppOptOut", "(Z)V", "GetSetAppOptOut_ZHandler:Com.Google.Analytics.Tracking.Android.IAnalyticsInvoker, GoogleAnalyticsBinding")]
		void SetAppOptOut (bool optOut);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler:Com.Google.Analytics.Tracking.Android.IAnalyticsInvoker, GoogleAnalyticsBinding")]
		void SetDebug (bool debug);

	}
}
