using System;
using System.ComponentModel;

namespace ArcClientEngine.ArcCfg
{
    /// <summary>
    /// E-mail alerts: while DxAlertEnabled is set, AlertMailer mails each DX spot that passes
    /// Filter from MailFrom to MailTo through MailServer at MailPort. SmtpHost, SmtpPort and SmtpSsl name
    /// the server that UtilsEmail.SendEmail uses.
    /// </summary>
    public class DxEmailCfg
    {
        // UtilsEmail.SendEmail has no config object at hand, so it reads these fields; the
        // properties write them, so loading the settings file sets them for the whole program.
        internal static string SmtpHostValue = "172.217.15.109";
        internal static int SmtpPortValue = 587;
        internal static bool SmtpSslValue = true;

        [Description("DX filter for e-mail alerts")]
        public string Filter { get; set; } = string.Empty;

        [Description("Send e-mail alerts")]
        public bool DxAlertEnabled { get; set; }

        [Description("Sender address")]
        public string MailFrom { get; set; } = string.Empty;

        [Description("Recipient address")]
        public string MailTo { get; set; } = string.Empty;

        [Description("SMTP server for alerts")]
        public string MailServer { get; set; } = string.Empty;

        [Description("SMTP port of MailServer")]
        public int MailPort { get; set; } = 25;

        [Description("SMTP server address for UtilsEmail")]
        public string SmtpHost { get { return SmtpHostValue; } set { SmtpHostValue = value; } }

        [Description("SMTP server port for UtilsEmail")]
        public int SmtpPort { get { return SmtpPortValue; } set { SmtpPortValue = value; } }

        [Description("Use STARTTLS with the UtilsEmail server")]
        public bool SmtpSsl { get { return SmtpSslValue; } set { SmtpSslValue = value; } }

        /// <summary>
        /// True when first is before second; the key arguments are not read.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static bool IsEarlier(DateTime first, DateTime second, char key1, int key2)
        {
            return first < second;
        }
    }
}
