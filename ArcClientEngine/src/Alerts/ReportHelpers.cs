using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;

namespace Alerts
{
    /// <summary>
    /// One-line proxies for forms, mail and dates; the key arguments are not read.
    /// </summary>
    internal sealed class ReportHelpers
    {
        [System.Security.SecuritySafeCritical]
        internal static void CloseForm<T0>(T0 form, int key1, char key2) where T0 : Form
        {
            form.Close();
        }

        [System.Security.SecuritySafeCritical]
        internal static Cursor GetWaitCursor(int key1, int key2)
        {
            return Cursors.WaitCursor;
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetUseDefaultCredentials<T0>(T0 client, bool value, int key1, int key2) where T0 : SmtpClient
        {
            try
            {
                client.UseDefaultCredentials = value;
            }
            catch (NotImplementedException)
            {
                // Mono has no default credentials and throws here; the mail then goes without a login.
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static TimeSpan SubtractDates(ref DateTime later, DateTime earlier, int key1, int key2)
        {
            return later - earlier;
        }

        /// <summary>
        /// DxccCache's entries by prefix.
        /// </summary>
        internal sealed class DxccCacheHolder
        {
            internal Dictionary<string, DxccCacheData> DxccCache;
        }
    }
}
