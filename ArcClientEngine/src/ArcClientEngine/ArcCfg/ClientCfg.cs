using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Filters;
using ArcInterfaces.Spots;
using ArcShared;
using ArcShared.ArcUtils;
using log4net;

namespace ArcClientEngine.ArcCfg
{
    /// <summary>
    /// The client settings, kept as XML (XmlSerializer) in the settings file. A fresh instance
    /// holds empty groups; Load gives the stock filters and country URL when there is no file.
    /// </summary>
    public class ClientCfg
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ClientCfg));

        /// <summary>
        /// Backs both Call and CallSign, so the two names always show one value.
        /// </summary>
        private string _call = string.Empty;

        [Description("Station call sign")]
        public string Call { get { return _call; } set { _call = value; } }

        /// <summary>
        /// Same value as Call; left out of the XML so the file holds the call once.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public string CallSign { get { return _call; } set { _call = value; } }

        [Description("Check for an updated connects list")]
        public bool AutoUpdateConnects { get; set; }

        [Description("Station location and zones")]
        public UserInfo Info { get; set; }

        [Description("DX, announce and weather filters")]
        public FilterCfg Filters { get; set; }

        [Description("Country file")]
        public ClientCty Cty { get; set; }

        [Description("Multimedia alerts")]
        public MultimediaCfg Multimedia { get; set; }

        [Description("E-mail alerts")]
        public DxEmailCfg DxEmail { get; set; }

        [Description("Local telnet server")]
        public TelnetServerCfg TelnetServer { get; set; }

        [Description("DX window columns, stored when a DX window closes")]
        public StringCollection DxGridState { get; set; }

        [Description("WWV window columns, stored when the WWV window closes")]
        public StringCollection WwvGridState { get; set; }

        public ClientCfg()
        {
            Info = new UserInfo();
            Filters = new FilterCfg();
            Cty = new ClientCty();
            Multimedia = new MultimediaCfg();
            DxEmail = new DxEmailCfg();
            TelnetServer = new TelnetServerCfg();
        }

        /// <summary>
        /// Reads the settings file. A missing file gives the first-start defaults; an unreadable
        /// one is logged and gives them too.
        /// </summary>
        public static ClientCfg Load(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    using (var reader = new StreamReader(path))
                    {
                        return (ClientCfg)new XmlSerializer(typeof(ClientCfg)).Deserialize(reader);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(path + ": " + ex.Message);
                }
            }
            // The defaults go in only here: the deserializer appends to the filter lists that the
            // constructors make, so stock filters added there would be doubled on every load.
            var cfg = new ClientCfg();
            cfg.Filters.Reset();
            cfg.Cty.SetDefaultUrl();
            return cfg;
        }

        public void Save(string path)
        {
            using (var writer = new StreamWriter(path))
            {
                new XmlSerializer(typeof(ClientCfg)).Serialize(writer, this);
            }
        }

        /// <summary>
        /// Great-circle distance in km and initial heading in degrees (0 to 360, clockwise from
        /// north) from the first point to the second; latitudes north and longitudes east positive.
        /// </summary>
        internal static void CalcDistanceHeading(double lat1, double lon1, double lat2, double lon2, ref float distance, ref float heading)
        {
            const double EarthRadiusKm = 6371.0;
            double p1 = lat1 * Math.PI / 180, p2 = lat2 * Math.PI / 180, dl = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Pow(Math.Sin((p2 - p1) / 2), 2) + Math.Cos(p1) * Math.Cos(p2) * Math.Pow(Math.Sin(dl / 2), 2);
            distance = (float)(2 * EarthRadiusKm * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
            double y = Math.Sin(dl) * Math.Cos(p2);
            double x = Math.Cos(p1) * Math.Sin(p2) - Math.Sin(p1) * Math.Cos(p2) * Math.Cos(dl);
            heading = (float)((Math.Atan2(y, x) * 180 / Math.PI + 360) % 360);
        }

        /// <summary>
        /// Parses the XML text of a colour (the ColorName setters); the key arguments are not read.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static Color ParseColor<T>(T text, int key1, int key2) where T : class
        {
            return UtilsXml.DeserializeColor((string)(object)text);
        }

        /// <summary>
        /// The spot's frequency, as the announcement speaks it.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static float GetFrequency<T>(T spot, char key1, int key2) where T : DxSpot
        {
            return spot.Frequency;
        }

        /// <summary>
        /// Callsign, login state and the DX and announce filters of one telnet session.
        /// </summary>
        internal sealed class SessionState
        {
            internal ArcClientObjMgr ObjMgr;
            internal string DxFilter;
            internal string AnnFilter;
            internal string Callsign;
            internal bool LoggedIn;
        }

        /// <summary>
        /// CtyCache's prefix table.
        /// </summary>
        internal sealed class CtyDictHolder
        {
            internal Dictionary<string, CtyInfo> ctyInfoDict;
        }

        /// <summary>
        /// DxFilters' list, default filter name and default filter text.
        /// </summary>
        internal sealed class FilterConfig
        {
            internal List<DxFilter> List;
            internal string DefaultFilterName;
            internal string DefaultFilter;
        }
    }
}
