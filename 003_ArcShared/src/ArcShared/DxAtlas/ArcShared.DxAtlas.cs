/*
 * Holds a station's call sign and coordinates for the atlas, together with static helpers that
 * each do one small action, such as reading a spot flag, setting a combo box source, reading an
 * XML start element or taking the UTC time. Each helper computes the XOR of two arguments minus a
 * constant. It acts only when the result is zero, or 0 to 3 for the spot reader. Any other key
 * leaves state alone and yields the type's default. Two small holder classes carry a watcher, or a
 * text with its output type, in mutable fields.
 */
namespace ArcShared.DxAtlas
{
    using ArcInterfaces.Spots;
    using ArcShared.ArcCfg;
    using ArcShared.ArcUtils;
    using ArcShared.Constants;
    using ArcShared.DgvUtils;
    using ArcShared.ExtensionMethods.Login;
    using ArcShared.ExtensionMethods.Objects;
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    public class DxAtlasData
    {
        private float _lat;
        /// <summary>
        /// Call and Lon are stored inside this callsign object, not in fields of this class, so
        /// they read back whatever that object holds; only Lat has its own field.
        /// </summary>
        private UtilsString.Callsign _stationCall;
        public string Call
        {
            get{return _stationCall.Call;}
            set{_stationCall.Call = value;}
        }
        public float Lat
        {
            get { return this._lat; }
            set { this._lat = value; }
        }
        public float Lon
        {
            get
            {
                return this._stationCall.LocalDxCallSignLon;
            }
            set
            {
                this._stationCall.LocalDxCallSignLon = value;
            }
        }
        /// <summary>
        /// Values are assigned in the order call, lat, lon, each through the properties above.
        /// </summary>
        public DxAtlasData(string call, float lat, float lon)
        {
            Call = call;
            Lat = lat;
            Lon = lon;
        }

        /// <summary>
        /// Example: epoch 0 with era 'o' (code 111) gives 0 ^ 111 - 111 = 0, so the three values
        /// are joined through their string forms; any other key returns null.
        /// </summary>
        internal static string DgvConcatText<T0, T1, T2>(T2 first, T1 second, T0 third, int epoch, char era)
        {
            string returnVal = null;
            switch ((era ^ epoch) - 111)
            {
                case 0:
                    returnVal = string.Concat(first, second, third);
                    break;
            }
            return returnVal;
        }

        internal static void DgvReadStartElementName<T, TName>(T xtr, TName chalkName, char v, int rNotPk) where T : XmlReader where TName : class
        {
            switch ((rNotPk ^ v) - 41)
            {
                case 0:
                    // The cast through object succeeds only when TName is string;
                    // XmlReader.ReadStartElement then throws XmlException unless the current
                    // content is an element of that name.
                    xtr.ReadStartElement((string)(object)chalkName);
                    break;
                default:
                    break;
            }
        }

        internal static void DgvComboBox<VALUE, DATAPROPERTYNAME>(VALUE convertSpotBar, DATAPROPERTYNAME tB, short lWorked, char eqslCfmd) where VALUE : ComboBox
        {
            switch ((eqslCfmd ^ lWorked) - 118)
            {
                case 0:
                    convertSpotBar.DataSource = tB;
                    break;
            }
        }

        internal static DateTime DgvGetCreatedAtUct(short hqR, int scaPk)
        {
            DateTime returnVal = default(DateTime);
            // Any key other than 72 returns default(DateTime), which is DateTime.MinValue, not the
            // current time.
            switch((scaPk ^ hqR) - 72)
            {
                case 0:
                    returnVal = DateTime.UtcNow;
                    break;
                default:
                    returnVal = default(DateTime);
                    break;
            }
            return returnVal;
        }

        internal static DataGridViewColumn DgvGetCList<T>(T e, char epoch, char era)
            where T : DataGridViewColumnEventArgs
        {
            DataGridViewColumn column = null;
            switch ((epoch ^ era) - 108)
            {
                case 0:
                    column = e.Column;
                    break;
            }
            return column;
        }

        /// <summary>
        /// Keys 0 to 3 pick Lotw, Cq, SkimCq or IsSkimQsy; for example, epoch 38 with era 0 gives
        /// 38 - 36 = 2 and reads SkimCq. Other keys return false, which looks the same as a flag
        /// that is really false.
        /// </summary>
        internal static bool DgvGetSourceSkimEpt<T>(T bsi, int epoch, int era) where T : DxSpot
        {
            bool cq = false;
            var spotApi = (DxSpot)bsi;

            switch ((epoch ^ era) - 36)
            {
                case 0:
                    cq = spotApi.Lotw;
                    break;
                case 1:
                    cq = spotApi.Cq;
                    break;
                case 2:
                    cq = spotApi.SkimCq;
                    break;
                case 3:
                    cq = spotApi.IsSkimQsy;
                    break;
            }

            return cq;
        }

        /// <summary>
        /// Only SkimCq can be written here, and only with key 94; other keys leave the spot
        /// unchanged.
        /// </summary>
        internal static void DgvPutSourceSkimEpt<T>(T piS, bool bS, int epoch, char era) where T : DxSpot
        {
            var spotApi = (DxSpot)piS;

            switch ((epoch ^ era) - 94)
            {
                case 0:
                    spotApi.SkimCq = bS;
                    break;
            }
        }

        /// <summary>
        /// Reference box for a FileSystemWatcher; Watcher stays null until something assigns it.
        /// </summary>
        internal sealed class WatcherHolder
        {
            internal FileSystemWatcher Watcher;

            internal WatcherHolder()
            {
            }
        }

        /// <summary>
        /// Reference box pairing a text with an OutputType; both fields start at their default
        /// values.
        /// </summary>
        internal sealed class OutputHolder
        {
            internal string Text;
            internal OutputType Output;

            internal OutputHolder()
            {
            }
        }
    }
}
