using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alerts
{
    /// <summary>
    /// Text, time and layout proxies; where callers pass different keys, the XOR of the keys picks
    /// the branch.
    /// </summary>
    internal sealed class LayoutHelper
    {
        /// <summary>
        /// Trims a typed callsign (keys XOR 16, the trim branch of TrimOrUpper).
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string NormalizeInput<T0>(T0 text, char key1, int key2) where T0 : class
        {
            return TrimOrUpper(text, key1, key2);
        }

        /// <summary>
        /// The current time moved by the given number of minutes.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static DateTime OffsetTime(ref DateTime time, double minutes, int key1, int key2)
        {
            return time.AddMinutes(minutes);
        }

        [System.Security.SecuritySafeCritical]
        internal static string TrimOrUpper<T0>(T0 text, char key1, int key2) where T0 : class
        {
            // key2 XOR key1 less 16: 0 trims (connects file fields), 1 upper-cases (a clicked call
            // or filter line); any other pair returns null.
            switch ((key2 ^ key1) - 16)
            {
                case 0:
                    return ((string)(object)text).Trim();
                case 1:
                    return ((string)(object)text).ToUpper();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Parses a port number; text that is not a number throws FormatException.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static int ParseInt<T0>(T0 text, char key1, char key2) where T0 : class
        {
            return int.Parse((string)(object)text);
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetSize<T0>(T0 control, Size size, int key1, char key2) where T0 : Control
        {
            control.Size = size;
        }

        // Type token only: a hidden-string call passes it as its type argument.
        internal sealed class DxGridNameToken { }
    }
}
