using System.IO;
using System.Security;

namespace ArcShared.ArcIo.Telnet
{
    public static class ReverseBeaconClient
    {
        /// <summary>
        /// Joins a folder and a name into a path.
        /// </summary>
        [SecuritySafeCritical]
        public static object CombinePath(object folder, string name, char key1, char key2)
        {
            return Path.Combine((string)folder, name);
        }
    }
}
