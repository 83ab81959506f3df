using System;

namespace ArcShared.Constants
{
    public static class GlobalConst
    {
        /// <summary>
        /// Less than zero when a is earlier than b, zero when equal, greater than zero when later.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static int CompareDates(DateTime a, DateTime b, char key1, char key2)
        {
            return DateTime.Compare(a, b);
        }
    }
}
