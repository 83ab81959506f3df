/*
 * Holds a highlight state's label and colour: the label is kept inside a nested HighlightSettings
 * object, and the colour is kept as a Color that can also be read and written as text through
 * ColorName. Static generic helpers each read or set one property on a grid, spot, TCP client or
 * location record. Nested classes only group plain fields: a flag with a count, request
 * dependencies, and an object manager with a timestamp.
 */
using System;
using ArcShared;
using System.Drawing;
using System.Xml.Serialization;
using ArcInterfaces.Spots;
using ArcShared.ArcIo.Tcp;
using ArcShared.ArcUtils;
using System.ComponentModel;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using ArcClientEngine.ArcCaches;

namespace ArcClientEngine.ArcCfg.OldHighlightCode
{
    public sealed class HighlightStateCfg
    {
        private Color _spotColor;

        /// <summary>
        /// Created with the instance, so GetLabelText and SetLabelText always reach a settings
        /// object; the label has no field of its own and lives only in that object.
        /// </summary>
        private HighlightCfg.HighlightSettings _labelSettings = new HighlightCfg.HighlightSettings();

        internal string GetLabelText()
        {
            return _labelSettings.Label;
        }

        internal void SetLabelText(string value)
        {
            _labelSettings.Label = value;
        }

        /// <summary>
        /// XmlSerializer skips this property; the same value is reachable as text through
        /// ColorName.
        /// </summary>
        [XmlIgnore]
        internal Color HighlightColor
        {
            get => _spotColor;
            set => _spotColor = value;
        }

        /// <summary>
        /// Hidden from property grids. Reading it formats HighlightColor as text through
        /// HighlightSpotterCfg; writing it parses the text with ClientCfg.ParseColor and replaces
        /// HighlightColor.
        /// </summary>
        [Browsable(false)]
        internal string ColorName
        {
            get => HighlightSpotterCfg.ColorToXmlText(HighlightColor, 616, 'Ɂ');
            set => HighlightColor = ClientCfg.ParseColor<string>(value, 1016, 899);
        }

        internal HighlightStateCfg()
        {
        }

        public override string ToString()
        {
            // Returns an empty string, so any list or grid that displays items through ToString
            // shows this entry as blank.
            return "";
        }

        internal static void SetAllowUserToAddRows<T>(T grid, bool allowUserToAddRows, short check, char key)
            where T : DataGridView
        {
            grid.AllowUserToAddRows = allowUserToAddRows;
        }

        internal static DataGridViewColumnCollection GetGridColumns<T>(T grid, int check, char key)
            where T : DataGridView
        {
            return grid.Columns;
        }

        internal static byte GetSpotterCqZone<T>(T spot, short check, short key) where T : DxSpot
        {
            return spot.SpotterCqZone;
        }

        internal static bool IsClientConnected<T>(T tc, int check, char key) where T : TcpClient
        {
            return tc.IsConnected;
        }

        internal static float GetLatitude<T>(T spot, int check, short key) where T : CtyInfo
        {
            return spot.Latitude;
        }

        /// <summary>
        /// A non-string argument becomes null through the as cast before it reaches GetPrompt, so
        /// callers must pass strings.
        /// </summary>
        internal static string ResolveArcId<T, T1>(T de, T1 cq, int check, int key) where T : class where T1 : class
        {
            return UtilsString.GetPrompt(de as string, cq as string);
        }

        internal sealed class FlagState
        {
            internal bool IsActive;
            internal int Count;

            internal FlagState()
            {
            }
        }

        /// <summary>
        /// Bundles an index, cache, configuration, session helper and web service so they travel as
        /// one object; each field stays null or zero until a caller assigns it.
        /// </summary>
        internal sealed class RequestContext
        {
            internal int Index;
            internal CacheManager Cache;
            internal ClientCfg Config;
            internal Alerts.LayoutHelper Session;
            internal ArcWebService WebService;

            internal RequestContext()
            {
            }
        }

        internal sealed class TimedClientContext
        {
            internal ArcClientObjMgr ObjectManager;
            internal DateTime Timestamp;

            internal TimedClientContext()
            {
            }
        }
    }
}
