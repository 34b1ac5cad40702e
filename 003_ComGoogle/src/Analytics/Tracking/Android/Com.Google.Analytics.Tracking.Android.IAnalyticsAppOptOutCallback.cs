using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics.AppOptOutCallback']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Analytics$AppOptOutCallback", "", "Com.Google.Analytics.Tracking.Android.IAnalyticsAppOptOutCallbackInvoker")]
	public interface IAnalyticsAppOptOutCallback : global::Android.Runtime.IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Analytics.AppOptOutCallback']/method[@name='reportAppOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("reportAppOptOut", "(Z)V", "GetReportAppOptOut_ZHandler:Com.Google.Analytics.Tracking.Android.IAnalyticsAppOptOutCallbackInvoker, GoogleAnalyticsBinding")]
		void ReportAppOptOut (bool optOut);

	}
}
