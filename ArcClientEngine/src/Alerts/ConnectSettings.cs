/*
 * Holds the settings for one server connection in a form a property grid can expand, keeping most
 * values in a nested ConnectSettingsRecord and the rest in its own fields. ArcNode, Port,
 * ConnectAs, Active, LastMessageTime, Id and Name read and write record fields, while IpAddress,
 * Enabled and Label use private fields. The static constructor attaches a resource resolver to the
 * current AppDomain at most once per process, guarded by a flag and a lock. The static helpers
 * compute (seed XOR key) minus a constant and touch a grid style, grid band, spot or time only
 * when that result selects a case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace Alerts
{
    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid show an instance as a node whose properties
    /// can be expanded and edited in place.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal sealed class ConnectSettings
    {
        /// <summary>
        /// Static, so one flag is shared by every instance and records whether the ResourceResolve
        /// handler has been attached.
        /// </summary>
        private static bool resolverRegistered;

        private string ipAddress;
        private bool enabled;
        private string label;

        /// <summary>
        ///		Arc Server
        /// </summary>
        [Description("Arc Node")]
        internal string ArcNode
        {
            // The property names differ from the record fields they use, so a change to a record
            // field changes several properties here.
            get { return connectData.Label; }
            set { connectData.Label = value; }
        }
        /// <summary>
        ///		IP Address
        /// </summary>
        [Description("IP Address")]
        internal string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }
        /// <summary>
        ///		Server Port
        /// </summary>
        [Description("Port (default 3608)")]
        internal int Port
        {
            get { return connectData.Size; }
            set { connectData.Size = value; }
        }
        /// <summary>
        ///		Arc User ID
        /// </summary>
        [Description("Connect As")]
        internal string ConnectAs
        {
            get { return connectData.Path; }
            set { connectData.Path = value; }
        }
        [Description("Enabled")]
        internal bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        [Browsable(true)]
        internal bool Active
        {
            get { return connectData.IsActive; }
            set { connectData.IsActive = value; }
        }
        [Browsable(true)]
        internal string Label
        {
            get { return label; }
            set { label = value; }
        }
        [Browsable(true)]
        internal DateTime LastMessageTime
        {
            get { return connectData.Timestamp; }
            set { connectData.Timestamp = value; }
        }
        [Browsable(true)]
        internal long Id
        {
            get { return connectData.ByteCount; }
            set { connectData.ByteCount = value; }
        }

        [Browsable(true)]
        internal string Name
        {
            get { return connectData.Note; }
            set { connectData.Note = value; }
        }

        /// <summary>
        /// Created with the instance, so the wrapped properties always reach a record instead of
        /// null.
        /// </summary>
        private ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCallCfg.ConnectSettingsRecord connectData = new ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCallCfg.ConnectSettingsRecord();

        internal ConnectSettings()
        {
        }

        public override string ToString()
        {
            // The text comes from a shared decoding routine and not from any field, so every
            // instance shows the same text whatever its settings.
            return ArcClientEngine.ArcCfg.Filters.WxFilters.DecodeString(4, typeof(ArcClientEngine.ArcIo.Io), 1134377158);
        }

        [System.Security.SecuritySafeCritical]
        static ConnectSettings()
        {
            // Runs once, before the type is first used, so the resolver is attached before any
            // instance exists.
            RegisterResourceResolver();
        }

        [System.Security.SecuritySafeCritical]
        internal static void RegisterResourceResolver()
        {
            // Fast path that skips the lock after the first registration.
            if (resolverRegistered)
            {
                return;
            }

            lock (typeof(ConnectSettings))
            {
                // Checked again inside the lock because another thread may have registered between
                // the first check and the lock; without it the handler could be attached twice and
                // run twice per lookup.
                if (!resolverRegistered)
                {
                    resolverRegistered = true;
                    AppDomain.CurrentDomain.ResourceResolve += ArcClientEngine.ArcForms.SkimmerSpotRateGraph.ResolveAssembly;
                }
            }
        }

        /// <summary>
        /// Hidden string: the text is not in this repository, so the placeholder is the key's
        /// decimal text.
        /// </summary>
        internal static string LookupString(int index, char salt, int key)
        {
            return key.ToString();
        }

        [System.Security.SecuritySafeCritical]
        internal static void ApplyCellBackColor<T0>(T0 style, Color color, char key, short seed) where T0 : DataGridViewCellStyle
        {
            // Example: seed 30 and key 2 give 30 XOR 2 = 28, minus 28 is 0, so the color is set;
            // any other pair leaves the style unchanged.
            if ((seed ^ key) - 28 == 0)
            {
                style.BackColor = color;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static string GetSpotState<T0>(T0 spot, int key, int seed) where T0 : ArcInterfaces.Spots.DxSpot
        {
            // A result of 0 reads State and 1 reads SpotterState; any other value gives null.
            switch ((seed ^ key) - 18)
            {
                // Example: seed 19 and key 1 give 18, minus 18 is 0, so State is returned.
                case 0:
                    return spot.State;
                case 1:
                    return spot.SpotterState;
                default:
                    return null;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static bool GetSpotFlag<T0>(T0 spot, short key, short seed) where T0 : ArcInterfaces.Spots.DxSpot
        {
            // Same scheme with 50: a result of 0 reads Lotw, 1 reads Cq, and any other value
            // returns true.
            switch ((seed ^ key) - 50)
            {
                case 0:
                    return spot.Lotw;
                case 1:
                    return spot.Cq;
                default:
                    return true;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetBandVisible<T0>(T0 band, bool visible, short key, short seed) where T0 : DataGridViewBand
        {
            // XOR is commutative, so the swapped operand order gives the same result as seed XOR
            // key.
            if ((key ^ seed) - 16 == 0)
            {
                band.Visible = visible;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static int GetBandIndex<T0>(T0 band, short key, short seed) where T0 : DataGridViewBand
        {
            if ((seed ^ key) - 50 == 0)
            {
                return band.Index;
            }

            // Any key and seed whose XOR is not 50 yield 9 in place of the band's index.
            return 9;
        }

        [System.Security.SecuritySafeCritical]
        internal static int GetSecond(ref DateTime time, short key, char seed)
        {
            if ((key ^ seed) - 56 == 0)
            {
                return time.Second;
            }

            return 0;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct HighlightLists
        {
            internal System.Collections.Generic.List<ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCallCfg> CallHighlights;

            internal System.Collections.Generic.List<ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCountyCfg> CountyHighlights;

            internal System.Collections.Generic.List<ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCqZoneCfg> CqZoneHighlights;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct ViewContext
        {
            internal ArcClientEngine.ArcObjs.ArcClientObjMgr ObjectManager;

            internal ZedGraph.ZedGraphControl Graph;
        }
    }
}
