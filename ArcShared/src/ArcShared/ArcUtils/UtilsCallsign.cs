using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace ArcShared.ArcUtils
{
    /// <summary>
    /// Checks and cleans call signs as they arrive from the node, the grid cells and telnet users.
    /// </summary>
    public static class UtilsCallsign
    {
        // Letters, digits and '/', 3 to 15 long, with at least one letter and one digit, and no
        // '/' at either end.
        private static readonly Regex ValidCall = new Regex(@"^(?=.*[A-Z])(?=.*[0-9])[A-Z0-9][A-Z0-9/]{1,13}[A-Z0-9]$");

        // Suffixes that mark how a station operates, not where it is.
        private static readonly string[] OperatingSuffixes = { "MM", "AM", "QRP" };

        /// <summary>
        /// Upper case is required: callers upper-case the typed text first.
        /// </summary>
        public static bool IsValidCall(string call)
        {
            return ValidCall.IsMatch(call);
        }

        /// <summary>
        /// Drops an SSID such as "-7" or "-#": "K1ABC-7" gives "K1ABC".
        /// </summary>
        public static string GetNoSsidCall(string call)
        {
            int dash = call.IndexOf('-');
            return dash > 0 ? call.Substring(0, dash) : call;
        }

        /// <summary>
        /// Keeps only letters, digits and '/', in upper case; an all-junk text gives "".
        /// </summary>
        public static string ScrubCall(string call)
        {
            var sb = new StringBuilder(call.Length);
            foreach (char c in call.ToUpperInvariant())
            {
                if ((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '/')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The part of a call that names its country, for the prefix lookup: one-character parts
        /// ("/P", "/M", "/4") and /MM, /AM, /QRP are dropped, and of two parts left the shorter
        /// wins ("DL/K1ABC" and "K1ABC/DL" give "DL").
        /// </summary>
        public static string CallsignNormalization(string call)
        {
            var parts = new List<string>();
            foreach (var part in call.Split('/'))
            {
                if (part.Length > 1 && System.Array.IndexOf(OperatingSuffixes, part) < 0)
                    parts.Add(part);
            }
            if (parts.Count == 0)
                return call;
            string best = parts[0];
            foreach (var part in parts)
            {
                if (part.Length < best.Length)
                    best = part;
            }
            return best;
        }

        /// <summary>
        /// Removes telnet option negotiation (IAC sequences) and control characters from a line a
        /// telnet user typed; a backspace or DEL removes the character before it.
        /// </summary>
        public static string ScrubTelnetControlChars(string text)
        {
            var sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\u00FF')
                {
                    // IAC WILL/WONT/DO/DONT take an option byte; other commands are two bytes.
                    i += (i + 1 < text.Length && text[i + 1] >= '\u00FB' && text[i + 1] <= '\u00FE') ? 2 : 1;
                }
                else if (c == '\b' || c == '\u007F')
                {
                    if (sb.Length > 0)
                        sb.Length--;
                }
                else if (!char.IsControl(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
