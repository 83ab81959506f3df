using System;

namespace ArcShared.ArcCfg
{
    public static class AnnCfg
    {
        /// <summary>
        /// Local time, the same clock as FileInfo.LastWriteTime that it is compared with.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static DateTime GetNow(int key, char seed)
        {
            return DateTime.Now;
        }
    }
}
