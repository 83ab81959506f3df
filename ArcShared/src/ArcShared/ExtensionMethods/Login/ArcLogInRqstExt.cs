using System.Globalization;
using System.Security;
using ArcInterfaces.Arcx;
using log4net;

namespace ArcShared.ExtensionMethods.Login
{
    public static class ArcLogInRqstExt
    {
        /// <summary>
        /// Reads a login line (the call, as the client sends it) into the request.
        /// </summary>
        public static void DeserializeNode(this ArcLogInRqst request, string node)
        {
            request.Call = node.Trim();
        }

        [SecuritySafeCritical]
        public static ILog GetLogger(string name, int key1, int key2)
        {
            return LogManager.GetLogger(name);
        }

        /// <summary>
        /// Hidden string: returns the placeholder made from the key.
        /// </summary>
        [SecuritySafeCritical]
        public static string DecodeText(int key, int key1, int key2)
        {
            return key.ToString(CultureInfo.InvariantCulture);
        }
    }
}
