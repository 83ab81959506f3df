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
        private const string SmtpUser = "notify@mail.example";
        private const string SmtpPassword = "<SMTP_PASSWORD>";

        /// <summary>
        /// Sends one HTML message to a single recipient and blocks until the server accepts it or
        /// SmtpClient.Send throws SmtpException.
        /// </summary>
        public static void SendEmail(string address, string subject, string message)
        {
            NetworkCredential cred = new NetworkCredential(SmtpUser, SmtpPassword);
            MailMessage email = new MailMessage();
            email.From = new MailAddress(SmtpUser);
            // MailAddress throws on a null, empty or malformed address, before any connection is
            // made.
            email.To.Add(new MailAddress(address));
            email.Subject = subject;
            email.Body = message;
            email.IsBodyHtml = true;
            // With EnableSsl on port 587 the session starts in plain text and is upgraded with
            // STARTTLS before login.
            // Server, port and STARTTLS come from DxEmailCfg (default 172.217.15.109:587 with TLS).
            SmtpClient smtp = new SmtpClient(ArcClientEngine.ArcCfg.DxEmailCfg.SmtpHostValue, ArcClientEngine.ArcCfg.DxEmailCfg.SmtpPortValue);
            smtp.EnableSsl = ArcClientEngine.ArcCfg.DxEmailCfg.SmtpSslValue;
            // Setting this to false clears Credentials, so it must come before the credentials are
            // assigned.
            smtp.UseDefaultCredentials = false;
            smtp.Credentials = cred;
            using (email)
            using (smtp)
                smtp.Send(email);
        }

        /// <summary>
        /// The type parameters are declared in a different order from the arguments. Each argument
        /// must be a string or null, or the cast throws InvalidCastException. Null parts are joined
        /// as empty text.
        /// </summary>
        internal static string ConcatText<T0, T1, T2>(T1 first, T0 second, T2 third, int v, short v2) where T0 : class where T1 : class where T2 : class
        {
            string concatText = null;
            concatText = string.Concat((string)(object)first, (string)(object)second, (string)(object)third);
            return concatText;
        }
        internal static ICredentials NetCredential(char v, int v2)
        {
            // These are the credentials of the current Windows security context.
            ICredentials credentials = CredentialCache.DefaultCredentials;
            return credentials;
        }
        internal static string WwvForecast(WwvSpot wwvSpot, int n, short v)
        {
            string getWwvForecast = null;
            string wwvForecast = wwvSpot.Forecast;
            getWwvForecast = (string)(object)wwvForecast;
            return getWwvForecast;
        }
        internal static string GetXmlNodeData(XmlNode node, int v2, short v3)
        {
            string nodeData = null;
            // InnerText joins the text of every descendant node.
            var xmlText = node.InnerText;
            nodeData = (string)(object)xmlText;
            return nodeData;
        }
        internal static string GetDxSoteName(DxSpot dxSpot, int v, char v2)
        {
            string getDxSoteName = null;
            string nodeSpotter = dxSpot.SpotterNode;
            getDxSoteName = (string)(object)nodeSpotter;
            return getDxSoteName;
        }
        internal static Assembly ArcAssembly(char v, short v2)
        {
            Assembly arcAssembly = null;
            // GetEntryAssembly can return null, for example when called from unmanaged code.
            Assembly arcAssemblyRetrieved = Assembly.GetEntryAssembly();
            arcAssembly = arcAssemblyRetrieved;
            return arcAssembly;
        }

        internal static object InvokeRequired<T_0, T_1>(T_0 control, T_1 method, short v, short v2) where T_0 : Control where T_1 : Delegate
        {
            object object_A = null;
            // Runs the delegate on the control's UI thread and blocks the caller until it
            // finishes. The result is the delegate's return value, or null.
            object object_G = control.Invoke(method);
            object_A = object_G;
            return object_A;
        }

        internal static IPAddress ConvertSpotAddress<T_0>(T_0 address, int v, short v2) where T_0 : IPEndPoint
        {
            IPAddress ipAddressConvert = null;
            ipAddressConvert = address.Address;
            return ipAddressConvert;
        }
    }
}
