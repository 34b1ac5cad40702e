using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ServiceManager", "", "Com.Google.Analytics.Tracking.Android.IServiceManagerInvoker")]
	public interface IServiceManager : global::Android.Runtime.IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']/method[@name='dispatch' and count(parameter)=0]"
		[Register ("dispatch", "()V", "GetDispatchHandler:Com.Google.Analytics.Tracking.Android.IServiceManagerInvoker, GoogleAnalyticsBinding")]
		void Dispatch ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']/method[@name='setDispatchPeriod' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDispatchPeriod", "(I)V", "GetSetDispatchPeriod_IHandler:Com.Google.Analytics.Tracking.Android.IServiceManagerInvoker, GoogleAnalyticsBinding")]
		void SetDispatchPeriod (int dispatchPeriodInSeconds);

	}
}
