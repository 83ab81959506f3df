using System;
using System.Net;
using System.Xml.Linq;
using log4net;

namespace WindowsFormsApplication1.ApplicationUpdates
{
    /// <summary>
    /// The update server's description of the current releases, read from an XML file:
    /// &lt;update&gt;&lt;version/&gt;&lt;uri/&gt;&lt;tempFolder/&gt;&lt;betaVersion/&gt;&lt;betaUri/&gt;&lt;betaTempFolder/&gt;&lt;/update&gt;
    /// (versions as "1.2.3.4", uris of the update zip files, temp folders relative to the
    /// program's temp folder). The beta elements may be left out.
    /// </summary>
    public class RemoteConfigFile
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(RemoteConfigFile));

        public Version Version { get; private set; }

        public string ProductionUri { get; private set; }

        public string TempFolder { get; private set; }

        public Version BetaVersion { get; private set; }

        public string BetaUri { get; private set; }

        public string BetaTempFolder { get; private set; }

        /// <summary>
        /// Reads the remote config from url (kept as a copy in temp when temp is given); false
        /// when it cannot be fetched or read.
        /// </summary>
        public bool Download(string url, string temp)
        {
            try
            {
                string xml;
                using (var client = new WebClient())
                    xml = client.DownloadString(url);
                if (!string.IsNullOrEmpty(temp))
                    System.IO.File.WriteAllText(temp, xml);
                XElement root = XDocument.Parse(xml).Root;
                Func<string, string> get = name => (string)root.Element(name);
                this.Version = new Version(get("version"));
                this.ProductionUri = get("uri");
                this.TempFolder = get("tempFolder") ?? string.Empty;
                this.BetaVersion = get("betaVersion") == null ? null : new Version(get("betaVersion"));
                this.BetaUri = get("betaUri");
                this.BetaTempFolder = get("betaTempFolder") ?? string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Update config " + url + ": " + ex.Message);
                return false;
            }
        }
    }
}
