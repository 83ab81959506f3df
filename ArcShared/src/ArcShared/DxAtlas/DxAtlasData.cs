/*
 * Models one DX Atlas station (callsign, latitude, longitude) and offers static helpers that each
 * do one small job: joining text, reading an XML start element, setting a combo box's data source,
 * reading the UTC clock, reading a grid column from an event, and reading or setting spot flags.
 * Each helper acts only when its two key arguments XOR to a fixed value. Otherwise it returns
 * null, false or a default value, or does nothing. Two nested holder classes carry a file watcher,
 * and a text with its output type.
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
        /// Call and Lon both read and write through this object. Only Lat has a field of its own.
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
        /// Assigns through the properties, so call and lon go into _stationCall and lat into _lat.
        /// </summary>
        public DxAtlasData(string call, float lat, float lon)
        {
            Call = call;
            Lat = lat;
            Lon = lon;
        }

        internal static string ConcatText<T0, T1, T2>(T2 first, T1 second, T0 third, int key1, char key2)
        {
            string returnVal = null;
            // Concatenates first, second and third in that order only when key1 XOR key2 is 111.
            // For example, key1 100 and key2 (char)11 give 111. Any other pair returns null.
            switch ((key2 ^ key1) - 111)
            {
                case 0:
                    returnVal = string.Concat(first, second, third);
                    break;
            }
            return returnVal;
        }

        internal static void ReadStartElement<T, TName>(T reader, TName name, char key1, int key2) where T : XmlReader where TName : class
        {
            // A mismatched key pair leaves the reader where it is. The name is cast to string, so
            // a non-null TName that is not a string throws InvalidCastException.
            switch ((key2 ^ key1) - 41)
            {
                case 0:
                    reader.ReadStartElement((string)(object)name);
                    break;
                default:
                    break;
            }
        }

        internal static void SetComboBoxDataSource<TComboBox, TDataSource>(TComboBox comboBox, TDataSource dataSource, short key1, char key2) where TComboBox : ComboBox
        {
            // The data source is assigned only when the keys XOR to 118. Otherwise the combo box
            // keeps its current source.
            switch ((key2 ^ key1) - 118)
            {
                case 0:
                    comboBox.DataSource = dataSource;
                    break;
            }
        }

        internal static DateTime GetUtcNow(short key1, int key2)
        {
            DateTime returnVal = default(DateTime);
            // Any pair whose XOR is not 72 yields DateTime.MinValue rather than the current time.
            switch((key2 ^ key1) - 72)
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

        internal static DataGridViewColumn GetEventColumn<T>(T e, char key1, char key2)
            where T : DataGridViewColumnEventArgs
        {
            DataGridViewColumn column = null;
            // Returns null unless the keys XOR to 108.
            switch ((key1 ^ key2) - 108)
            {
                case 0:
                    column = e.Column;
                    break;
            }
            return column;
        }

        internal static bool GetSpotFlag<T>(T spot, int key1, int key2) where T : DxSpot
        {
            bool flag = false;
            DxSpot dxSpot = spot;

            // The XOR minus 36 picks the flag: 0 is Lotw, 1 is Cq, 2 is SkimCq and 3 is IsSkimQsy.
            // For example, an XOR of 38 reads SkimCq. A result outside 36 to 39 returns false.
            switch ((key1 ^ key2) - 36)
            {
                case 0:
                    flag = dxSpot.Lotw;
                    break;
                case 1:
                    flag = dxSpot.Cq;
                    break;
                case 2:
                    flag = dxSpot.SkimCq;
                    break;
                case 3:
                    flag = dxSpot.IsSkimQsy;
                    break;
            }

            return flag;
        }

        internal static void SetSkimCq<T>(T spot, bool value, int key1, char key2) where T : DxSpot
        {
            DxSpot dxSpot = spot;

            // Writes SkimCq only when the XOR is 94. Any other pair leaves the spot unchanged.
            switch ((key1 ^ key2) - 94)
            {
                case 0:
                    dxSpot.SkimCq = value;
                    break;
            }
        }

        internal sealed class WatcherHolder
        {
            /// <summary>
            /// Starts null until a caller assigns a watcher.
            /// </summary>
            internal FileSystemWatcher Watcher;

            internal WatcherHolder()
            {
            }
        }

        /// <summary>
        /// Pairs a text with its OutputType. Both fields start at their defaults until assigned.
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
