using System;
using System.Security;

namespace ArcShared.ArcIo.Telnet
{
    public static class TelnetServerClient
    {
        [SecuritySafeCritical]
        public static DateTime AddSpan(DateTime time, TimeSpan span, char key1, int key2)
        {
            return time + span;
        }
    }
}
