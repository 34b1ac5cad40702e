// Stand-in: the stand-in device's log. It collects what leaves the app (Java calls, toasts,
// intents for other apps) so the screen and the tests can show it.
using System.Collections.Generic;

namespace StandIn
{
    public static class DeviceLog
    {
        static readonly List<string> lines = new List<string>();
        static int shown;

        public static void Write(string line)
        {
            lock (lines) lines.Add(line);
        }

        /// <summary>Every line written since the device started.</summary>
        public static List<string> All
        {
            get { lock (lines) return new List<string>(lines); }
        }

        /// <summary>The lines written since the last call.</summary>
        public static List<string> TakeNew()
        {
            lock (lines)
            {
                var fresh = lines.GetRange(shown, lines.Count - shown);
                shown = lines.Count;
                return fresh;
            }
        }
    }
}
