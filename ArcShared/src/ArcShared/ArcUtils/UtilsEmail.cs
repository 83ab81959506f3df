/*
 * Sends notification email over SMTP and wraps single property reads and framework calls in small
 * helpers. SendEmail builds an HTML message, takes the server, port and TLS setting from the
 * shared ArcClientEngine configuration, and sends synchronously.
 */
using System;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using ArcInterfaces.Spots;
using ArcShared.ArcCfg;
using ArcShared.ExtensionMethods.Login;
using System.Net;
using ArcShared.ArcIo.Pcxx;
using ArcShared.ExtensionMethods;
using System.Net.Mail;

namespace ArcShared.ArcUtils
{
    /// <summary>
    ///     Common utility tasks.
    /// </summary>
    public static class UtilsEmail
    {
        /// <summary>
        /// Used both as the SMTP login name and as the sender address.
        /// </summary>
        private const string SmtpUser = "notify@mail.example";
        private const string SmtpPassword = "<SMTP_PASSWORD>";

        /// <summary>
        /// Blocks until the server accepts or rejects the message; any SMTP or address-format error
        /// propagates to the caller.
        /// </summary>
        public static void SendEmail(string address, string subject, string message)
        {
            NetworkCredential cred = new NetworkCredential(SmtpUser, SmtpPassword);
            MailMessage email = new MailMessage();
            email.From = new MailAddress(SmtpUser);
            email.To.Add(new MailAddress(address));
            email.Subject = subject;
            email.Body = message;
            // The body is rendered as HTML, so plain-text line breaks in message collapse unless
            // written as markup.
            email.IsBodyHtml = true;
            // With EnableSsl on port 587 the session starts in plain text and is upgraded with
            // STARTTLS before login.
            // Server, port and STARTTLS come from DxEmailCfg (default 172.217.15.109:587 with TLS).
            SmtpClient smtp = new SmtpClient(ArcClientEngine.ArcCfg.DxEmailCfg.SmtpHostValue, ArcClientEngine.ArcCfg.DxEmailCfg.SmtpPortValue);
            smtp.EnableSsl = ArcClientEngine.ArcCfg.DxEmailCfg.SmtpSslValue;
            smtp.UseDefaultCredentials = false;
            smtp.Credentials = cred;
            // Both objects are disposed even when Send throws.
            using (email)
            using (smtp)
                smtp.Send(email);
        }

        /// <summary>
        /// Each argument is cast through object to string, so a non-string argument throws
        /// InvalidCastException; null arguments are concatenated as empty text.
        /// </summary>
        internal static string ConcatText<T0, T1, T2>(T1 first, T0 second, T2 third, int key1, short key2) where T0 : class where T1 : class where T2 : class
        {
            return string.Concat((string)(object)first, (string)(object)second, (string)(object)third);
        }
        internal static ICredentials GetDefaultCredentials(char key1, int key2)
        {
            return CredentialCache.DefaultCredentials;
        }
        internal static string GetWwvForecast(WwvSpot wwvSpot, int key1, short key2)
        {
            return wwvSpot.Forecast;
        }
        internal static string GetXmlNodeData(XmlNode node, int key1, short key2)
        {
            return node.InnerText;
        }
        internal static string GetSpotterNode(DxSpot dxSpot, int key1, char key2)
        {
            return dxSpot.SpotterNode;
        }
        internal static Assembly GetEntryAssembly(char key1, short key2)
        {
            return Assembly.GetEntryAssembly();
        }

        /// <summary>
        /// Runs the delegate on the control's UI thread, blocking until it finishes, and returns
        /// its result.
        /// </summary>
        internal static object InvokeOnControl<T_0, T_1>(T_0 control, T_1 method, short key1, short key2) where T_0 : Control where T_1 : Delegate
        {
            return control.Invoke(method);
        }

        /// <summary>
        /// Returns only the IP part of the endpoint; the port is dropped.
        /// </summary>
        internal static IPAddress GetEndPointAddress<T_0>(T_0 address, int key1, short key2) where T_0 : IPEndPoint
        {
            return address.Address;
        }
    }
}
