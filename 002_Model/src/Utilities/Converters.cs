/*
 * Converts between DateTime values and whole seconds counted from the Unix epoch in UTC.
 */
using System;

namespace Utilities
{
    /// <summary>
    /// Unix time conversions, in seconds since 1970-01-01 UTC.
    /// </summary>
    public static class Converters
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long GetCurrentUnixTimestampSeconds()
        {
            // The cast drops any fraction toward zero, so a time 1.9 s after the epoch gives 1.
            return (long)(DateTime.UtcNow - UnixEpoch).TotalSeconds;
        }

        public static DateTime DateTimeFromUnixTimestampSeconds(long seconds)
        {
            // The result has Kind Utc, and negative seconds give times before 1970.
            return UnixEpoch.AddSeconds(seconds);
        }
    }
}
