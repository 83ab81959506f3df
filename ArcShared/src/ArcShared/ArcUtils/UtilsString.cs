using System.Globalization;

namespace ArcShared.ArcUtils
{
    public static class UtilsString
    {
        /// <summary>
        /// A station's call and longitude for the world map.
        /// </summary>
        public struct Callsign
        {
            public string Call;
            public float LocalDxCallSignLon;
        }

        /// <summary>
        /// The text behind a key is hidden and not in this repository: the key's decimal text
        /// stands in for it (the other two arguments are not read).
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string DecodeText(object owner, int salt, int key)
        {
            return key.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The prompt line of a telnet session: "K1ABC de ARC-1 >".
        /// </summary>
        public static string GetPrompt(string call, string node)
        {
            return call + " de " + node + " >";
        }
    }
}
