using Com.Google.Analytics.Tracking.Android;
using Android.Content;

namespace Com.Google.Analytics.Tracking.Android
{
    /// <summary>
    /// Google Analytics Tracking using google-analytics-1.0.0
    /// </summary>
    public static class __Extensions_Accessor
    {
        /// <summary>
        /// Extension so any Context can reach the shared instance; it only forwards to
        /// GoogleAnalytics.GetInstance with the same context.
        /// </summary>
        public static GoogleAnalytics GetGoogleAnalyticsInstance (this Context context)
        {
            // Passing a null context is not checked here; whatever GetInstance does with it
            // applies.
            return GoogleAnalytics.GetInstance (context);
        }
    }

    /// <summary>
    /// This is the primary class for interfacing with Google Analytics. Most applications
    /// only need a single instance of this class. Instances are created through
    /// {@link #getInstance(Context)}.
    /// <p>
    /// Most methods are forwarded to the {@link Tracker} singleton that is the
    /// default tracker. To switch the default tracker, call
    /// {@link #setDefaultTracker(Tracker)}.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/analytics/tracking/android/Analytics", DoNotGenerateAcw=true)]
    public partial class GoogleAnalytics : global::Com.Google.Analytics.Tracking.Android.IAnalytics {
    }
}
