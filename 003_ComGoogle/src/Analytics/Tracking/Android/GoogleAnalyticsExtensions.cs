/*
 * Adds a Context extension method that returns the result of GoogleAnalytics.GetInstance for that
 * context.
 */
using Com.Google.Analytics.Tracking.Android;
using Android.Content;

namespace Com.Google.Analytics.Tracking.Android
{
    /// <summary>
    /// Google Analytics Tracking using google-analytics-1.0.0
    /// </summary>
    public static class GoogleAnalyticsExtensions
    {
        public static GoogleAnalytics GetGoogleAnalyticsInstance (this Context context)
        {
            return GoogleAnalytics.GetInstance (context);
        }
    }
}
