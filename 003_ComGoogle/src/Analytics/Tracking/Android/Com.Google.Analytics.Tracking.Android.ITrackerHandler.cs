using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='TrackerHandler']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/TrackerHandler", "", "Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker")]
	public interface ITrackerHandler : global::Android.Runtime.IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='TrackerHandler']/method[@name='closeTracker' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Tracker']]"
		[Register ("closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler:Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker, GoogleAnalyticsBinding")]
		void CloseTracker (global::Com.Google.Analytics.Tracking.Android.ITracker p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='TrackerHandler']/method[@name='sendHit' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("sendHit", "(Ljava/util/Map;)V", "GetSendHit_Ljava_util_Map_Handler:Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker, GoogleAnalyticsBinding")]
		void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0);

	}
}
