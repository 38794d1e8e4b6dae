/*
 * Reads the UTC clock, either as whole Unix-epoch seconds or as a DateTime.
 */
using System;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Time
{
    public static class F
    {
        public static int UnixTimestampNow()
        {
            // The value is in seconds despite the variable name, and the cast drops any fractional
            // second.
            var DiffDays = (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds);
            return DiffDays;
        }

        public static DateTime Now()
        {
            return System.DateTime.UtcNow;
        }
    }
}
