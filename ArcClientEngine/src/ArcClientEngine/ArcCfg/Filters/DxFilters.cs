/*
 * Holds a list of DX filters plus a default filter name and text. Every property reads and writes
 * through one shared ClientCfg.FilterConfig instance. PopulateFilters appends a fixed sample set
 * of filters whose strings come from decoding helpers on other types. The remaining static members
 * are thin wrappers over framework or utility calls. Several of them choose an operation by XORing
 * two arguments and subtracting a constant, so the caller must pass a matching pair.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ArcShared;
using ArcShared.ArcUtils;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Filters;
using System.ComponentModel;

namespace ArcClientEngine.ArcCfg.Filters
{
    public sealed class DxFilters {
        #region Locals
        /// <summary>
        /// Backing store for all three properties: the getters and setters pass straight through to
        /// this object and keep no copy of their own.
        /// </summary>
        private ClientCfg.FilterConfig _filters = new ClientCfg.FilterConfig();
        #endregion

        #region Properties

        [DescriptionAttribute("List of DX filters")]
        public List<DxFilter> List { get { return _filters.List; } set { _filters.List = value; } }

        [DescriptionAttribute("Default DX filter name")]
        public string DefaultFilterName { get { return _filters.DefaultFilterName; } set { _filters.DefaultFilterName = value; } }

        [DescriptionAttribute("Default DX filter")]
        public string DefaultFilter { get { return _filters.DefaultFilter; } set { _filters.DefaultFilter = value; } }

        #endregion

        /// <summary>
        /// Sets the list, name and text explicitly, so a new instance starts with an empty list and
        /// empty strings whatever FilterConfig's own defaults are.
        /// </summary>
        public DxFilters() {
            List = new List<DxFilter>();
            DefaultFilterName = string.Empty;
            DefaultFilter = string.Empty;
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member of this class is
        /// used, so the resolver is registered before any other code in this class runs.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static DxFilters() {
            global::Alerts.ConnectSettings.RegisterResourceResolver();
        }

        #region Sample setup
        /// <summary>
        /// Appends to the current List without clearing it, so calling this twice yields duplicate
        /// entries. Each DxFilter gets two decoded strings, except the first, whose second string
        /// is empty.
        /// </summary>
        internal void PopulateFilters() {
            List.Add(new DxFilter(UserInfo.DecodeString(null,650258955,0,null), string.Empty));
            List.Add(new DxFilter(HighlightCtyCfg.DecodeString(typeof(CtyCache), 1414817355, 1), UserInfo.DecodeString(null,650258834,8,null)));
            List.Add(new DxFilter(WxFilters.DecodeString(0,typeof(UserInfo),1134378278), WxFilters.DecodeString(2,typeof(StatesCache),1134377804)));
            List.Add(new DxFilter(global::Alerts.ConnectSettings.LookupString(6, '\u00fd', 1697221001), global::Alerts.ConnectSettings.LookupString(2, '\u001a', 1697222590)));
            List.Add(new DxFilter(UserInfo.DecodeString(null,650259748,3,null), HighlightCtyCfg.DecodeString(typeof(HighlightCfg), 1414817375,6)));
            List.Add(new DxFilter(HighlightCtyCfg.DecodeString(typeof(ArcClientObjMgr), 1414817396,5), WxFilters.DecodeString(3,typeof(HighlightStateCfg),1134378251)));
        }
        #endregion

        [System.Security.SecuritySafeCritical]
        internal static System.Data.DataColumnCollection GetColumns<T0>(T0 table, char key1, char key2) where T0 : System.Data.DataTable {
            return table.Columns;
        }

        [System.Security.SecuritySafeCritical]
        internal static string GetAssemblyLocation<T0>(T0 assembly, char key1, short key2) where T0 : System.Reflection.Assembly {
            return assembly.Location;
        }

        [System.Security.SecuritySafeCritical]
        internal static string FormatText<T0>(T0 text, short mode, short key) where T0 : class {
            // The case is (key ^ mode) - 91. For example, mode 0 with key 91 gives case 0 and
            // returns the directory part of the path, and key 93 gives case 2 and returns upper
            // case. Any other pair returns null. text must be a string, or the cast throws.
            switch ((key ^ mode) - 91)
            {
                case 0:
                    return System.IO.Path.GetDirectoryName((string)(object)text);
                case 1:
                    return CtyInfo.ScrubInfo((string)(object)text);
                case 2:
                    return ((string)(object)text).ToUpper();
                case 3:
                    return UtilsCallsign.ScrubTelnetControlChars((string)(object)text);
                default:
                    return null;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static System.Drawing.Color MakeColor(int red, int green, int blue, char key1, char key2) {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        [System.Security.SecuritySafeCritical]
        internal static string NormalizeText<T0>(T0 text, short mode, int key) where T0 : class {
            // Uses the same scheme with offset 96. Mode 1 with key 97 gives 1 ^ 97 = 96, which is
            // case 0 and scrubs the time offset. Mode 0 with key 98 gives case 2, which returns
            // lower case. Other results return null.
            switch ((mode ^ key) - 96)
            {
                case 0:
                    return CtyInfo.ScrubTimeOffset((string)(object)text);
                case 1:
                    return UtilsCallsign.CallsignNormalization((string)(object)text);
                case 2:
                    return ((string)(object)text).ToLower();
                default:
                    return null;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetTabIndex<T0>(T0 control, int tabIndex, short key1, int key2) where T0 : System.Windows.Forms.Control {
            control.TabIndex = tabIndex;
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetImageIndex<T0>(T0 treeView, int imageIndex, int key1, short key2) where T0 : System.Windows.Forms.TreeView {
            treeView.ImageIndex = imageIndex;
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetColumnText<T0, T1>(T1 column, T0 text, int mode, int key) where T0 : class where T1 : System.Windows.Forms.DataGridViewColumn {
            // Offset 126 picks the target: mode 0 with key 126 sets HeaderText, and key 127 sets
            // Name. Any other result leaves the column unchanged.
            switch ((key ^ mode) - 126)
            {
                case 0:
                    column.HeaderText = (string)(object)text;
                    break;
                case 1:
                    column.Name = (string)(object)text;
                    break;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetWrapMode<T0>(T0 cellStyle, System.Windows.Forms.DataGridViewTriState wrapMode, int key1, char key2) where T0 : System.Windows.Forms.DataGridViewCellStyle {
            cellStyle.WrapMode = wrapMode;
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException when the key is already present and
        /// ArgumentNullException when the key is null.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static void AddEntry<T0, T1, T2>(T1 table, T0 key, T2 value, char key1, int key2) where T1 : System.Collections.Hashtable {
            table.Add(key, value);
        }
    }
}
