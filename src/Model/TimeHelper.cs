/*
 * Reads the current UTC time as whole Unix seconds, dropping any fraction.
 */
using System;

namespace Model
{
    public static class TimeHelper
    {
        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long ClientNowSeconds()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
