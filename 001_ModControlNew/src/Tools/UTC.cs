/*
 * Converts between DateTime values and whole seconds counted from 1970-01-01 00:00, with a helper
 * for the gap between a time and now.
 */
using System;

namespace ModControlNew.Tools
{
    class UTC
    {
        //Convert DateTime to Utc Long
        static public long GetUTC(DateTime dt)
        {
            TimeSpan sinceEpoch = dt - dtEpoch;
            // Integer division drops fractional seconds, rounding toward zero: 1970-01-01
            // 00:01:30.9 gives 90.
            return sinceEpoch.Ticks / TimeSpan.TicksPerSecond;
        }
        //Convert Utc Long to Date
        static public DateTime GetDateTime(long utc)
        {
            return new DateTime(utc * TimeSpan.TicksPerSecond + dtEpoch.Ticks);
        }
        static public TimeSpan GetTimeOffsetFromNow(DateTime dt)
        {
            DateTime dtNow = new DateTime(DateTime.Now.Ticks);
            // Positive when dt lies in the future.
            return dt - dtNow;
        }
        static public DateTime UTCEpoch
        {
            get { return dtEpoch; }
        }

        static public DateTime Now
        {
            get { return System.DateTime.Now; }
        }

        static DateTime dtEpoch = new DateTime(1970,1,1,00,00,00);
    }
}
