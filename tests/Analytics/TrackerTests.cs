/*
 * Checks that Google Analytics tracking calls reach the device log as readable lines. Each test
 * first drains the log with DeviceLog.TakeNew, makes its calls, and then takes the new entries
 * again to compare them with the expected text.
 */
using System.Linq;
using Android.App;
using Com.Google.Analytics.Tracking.Android;
using StandIn;
using Xunit;

namespace Tests.Analytics
{
    public class TrackerTests
    {
        class ScreenActivity : Activity { }

        [Fact]
        public void TrackerOfGoogleAnalyticsDeliversViewsAndEvents()
        {
            DeviceLog.TakeNew();
            ITracker tracker = GoogleAnalytics.GetInstance(new ScreenActivity()).GetTracker("UA-1");
            tracker.TrackView("Catalogo");
            tracker.TrackEvent("ui_action", "button_press", "Comprar", new Java.Lang.Long(3));
            var log = DeviceLog.TakeNew();
            Assert.Contains("getTracker(UA-1)", log);
            Assert.Contains("trackView(Catalogo)", log);
            Assert.Contains("trackEvent(ui_action, button_press, Comprar, 3)", log);
        }

        [Fact]
        public void EasyTrackerDeliversEventsAndActivityStartAndStop()
        {
            DeviceLog.TakeNew();
            var activity = new ScreenActivity();
            EasyTracker.Instance.ActivityStart(activity);
            // Java's Long.getLong reads the system property named "17" rather than parsing the
            // text, so with no such property it gives null, which is why the expected event line
            // ends in null.
            EasyTracker.Tracker.TrackEvent("ui_action", "button_press", "Screener A 1 - JA", Java.Lang.Long.GetLong("17"));
            EasyTracker.Instance.ActivityStop(activity);
            // Lines starting with "get" (the getInstance or getTracker calls EasyTracker makes)
            // are dropped, so the exact order of start, event and stop can be compared.
            var log = DeviceLog.TakeNew().Where(l => !l.StartsWith("get")).ToList();
            Assert.Equal(new[] { "activityStart(ScreenActivity)", "trackEvent(ui_action, button_press, Screener A 1 - JA, null)", "activityStop(ScreenActivity)" }, log);
        }
    }
}
