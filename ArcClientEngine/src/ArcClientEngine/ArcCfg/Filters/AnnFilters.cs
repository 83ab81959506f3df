/*
 * Holds the announce filter list and the default filter settings, plus a set of small static
 * wrappers. The constructor leaves every property non-null and empty, and AddDefaultFilters then
 * appends the stock filters. Each wrapper forwards to a single framework or helper call and
 * ignores its seed and key arguments.
 */
using Alerts;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcHelpers;
using ArcInterfaces.Arcx;
using ArcInterfaces.Filters;
using ArcShared;
using ArcShared.ExtensionMethods.Login;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace ArcClientEngine.ArcCfg.Filters {
    public sealed class AnnFilters {
        [Description("List of announce filters")]
        public List<AnnFilter> List { get; set; }

        [Description("Default announce filter name")]
        public string DefaultFilterName { get; set; }

        [Description("Default announce filter")]
        public string DefaultFilter { get; set; }

        /// <summary>
        /// Runs once before the type is first used, so the resolver is registered before any
        /// instance is built or any static wrapper runs.
        /// </summary>
        static AnnFilters() {
            ConnectSettings.RegisterResourceResolver();
        }

        public AnnFilters() {
            List = new List<AnnFilter>();
            DefaultFilterName = string.Empty;
            DefaultFilter = string.Empty;
        }

        /// <summary>
        /// Appends three filters without checking what the list already holds, so calling it twice
        /// yields duplicates; the first filter is given an empty string as its second argument.
        /// </summary>
        internal void AddDefaultFilters() {
            AnnFilter filter;
            filter = new AnnFilter(UserInfo.DecodeString(null, 650258953, 2, null), string.Empty);
            List.Add(filter);
            filter = new AnnFilter(HighlightCtyCfg.DecodeString(typeof(CacheResolver), 1414817313, 5), WxFilters.DecodeString(0, typeof(HighlightCfg.StockAnnFilterToken), 1134377806));
            List.Add(filter);
            filter = new AnnFilter(WxFilters.DecodeString(0, typeof(StockAnnFilterNameToken), 1134378309), ConnectSettings.LookupString(3, 'Î', 1697222591));
            List.Add(filter);
        }

        /// <summary>
        /// Monitor.Enter sets lockTaken to true once the lock is held, and the caller must call
        /// Monitor.Exit only when it is true.
        /// </summary>
        internal static void EnterSyncLock<T0>(T0 target, ref bool lockTaken, char seed, int key) {
            Monitor.Enter(target, ref lockTaken);
        }

        /// <summary>
        /// This cast and the (string)(object) casts in the later wrappers throw
        /// InvalidCastException when the argument is not a string.
        /// </summary>
        internal static byte ScrubZoneCode<T0>(T0 value, char seed, short key) where T0 : class {
            return CtyInfo.ScrubZone((string)(object)value);
        }

        internal static float ScrubLatitude<T0>(T0 value, int key, char seed) where T0 : class {
            return CtyInfo.ScrubLat((string)(object)value);
        }

        internal static void SetScrollMaxY<T0>(T0 graph, double value, short seed, short key) where T0 : ZedGraphControl {
            graph.ScrollMaxY = value;
        }

        /// <summary>
        /// string.Contains compares ordinally and is case-sensitive; an empty part returns true,
        /// and a null part throws ArgumentNullException.
        /// </summary>
        internal static bool ContainsText<T0, T1>(T0 text, T1 part, int key, char seed) where T0 : class where T1 : class {
            return ((string)(object)text).Contains((string)(object)part);
        }

        internal static void SetAutoScaleDimensions<T0>(T0 control, SizeF size, int key, char seed) where T0 : ContainerControl {
            control.AutoScaleDimensions = size;
        }

        internal static Color GetWindowTextColor(char seed, int key) {
            return SystemColors.WindowText;
        }

        internal static void DeserializeLogInRequest<T0, T1>(T0 request, T1 node, char seed, int key) where T0 : ArcLogInRqst where T1 : class {
            ArcLogInRqstExt.DeserializeNode(request, (string)(object)node);
        }
    }
}
