using System.Drawing;
using System.Net.Mail;

namespace ArcClientEngine.ArcCfg.OldHighlightCode
{
    /// <summary>
    /// Highlight colour for one ITU zone.
    /// </summary>
    public sealed class HighlightItuZoneCfg
    {
        public Color HighlightColor { get; set; }

        /// <summary>
        /// Culture-sensitive string.StartsWith; the key arguments are not read.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static bool StartsWithText<T0, T1>(T0 text, T1 prefix, char key1, char key2) where T0 : class where T1 : class
        {
            return ((string)(object)text).StartsWith((string)(object)prefix);
        }

        /// <summary>
        /// Sends the message and blocks until the server accepts it or SmtpClient.Send throws.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static void SendMail<T0, T1>(T1 client, T0 message, int key1, int key2) where T0 : MailMessage where T1 : SmtpClient
        {
            client.Send(message);
        }
    }
}
