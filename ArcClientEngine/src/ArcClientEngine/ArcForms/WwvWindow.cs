/*
 * Shows the rows of the Wwv cache in a read-only, dockable grid. The caller builds the window,
 * then calls Init, which adds eight columns (six text, two link) and binds the grid to a DataView
 * through a BindingSource. Clicking a link cell, or double-clicking one of two call columns, opens
 * a lookup page in a process for the call found in that row. On closing, each column's layout is
 * written into Omr.Om.Cfg. SaveGridState reads Omr.Om, which only Init sets, so Init is expected
 * to run before the window closes.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Alerts;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcObjs;
using ArcShared.ArcUtils;
using ArcShared.DgvUtils;
using ArcShared.DgvUtils.DgvFilter;
using ArcShared.DgvUtils.DgvFilter.Implementations;
using log4net;
using WeifenLuo.WinFormsUI.Docking;
using System.Data;

namespace ArcClientEngine.ArcForms {
    public partial class WwvWindow : DockContent {
        private static readonly object SyncLock = new object();
        /// <summary>
        /// Holds the object manager given to Init and the filter manager created there;
        /// SaveGridState later reaches the settings through it.
        /// </summary>
        private UserInfo.ArcClientObjMgrRef Omr;

        /// <summary>
        /// Only the designer layout is built here; columns, data binding and filters come from
        /// Init.
        /// </summary>
        public WwvWindow() {
            InitializeComponent();
        }

        /// <summary>
        /// The order of the Columns.Add calls below fixes each column's index in WwvGrid.Columns
        /// and its starting DisplayIndex, 0 to 7. SaveGridState records columns in this order.
        /// </summary>
        public void Init(ArcClientObjMgr om) {
            Omr.Om = om;

            // Overrides the designer's true, so the user can no longer drag columns into a new
            // order after Init.
            WwvGrid.AllowUserToOrderColumns = false;

            var wwvCol = new DataGridViewTextBoxColumn();
            wwvCol.HeaderText = WxFilters.DecodeString(7, typeof(CacheResolver), 1134377820);
            wwvCol.Name = WxFilters.DecodeString(7, typeof(ClientCfg), 1134377820);
            wwvCol.DataPropertyName = WxFilters.DecodeString(0, typeof(DxClusterNetwork), 1134377819);
            wwvCol.ToolTipText = HighlightCtyCfg.DecodeString(typeof(ReportHelpers), 1414815865, 5);
            // Widths are in pixels: 55+75+50+50+50+350+75+75 makes 780 in all, wider than the
            // 634-pixel client size set in the designer.
            wwvCol.Width = 55;
            WwvGrid.Columns.Add(wwvCol);

            var aInColumn = new DataGridViewTextBoxColumn();
            aInColumn.HeaderText = WxFilters.DecodeString(2, typeof(WwvCache), 1134377563);
            aInColumn.Name = WxFilters.DecodeString(5, typeof(SessionHandler), 1134377564);
            aInColumn.DataPropertyName = WxFilters.DecodeString(6, typeof(WwvColumnTextToken), 1134377732);
            // The grid applies this format only when the bound value is IFormattable; other values
            // are shown through ToString.
            aInColumn.DefaultCellStyle.Format = HighlightCtyCfg.DecodeString(typeof(FilterPicker), 1414816454, 7);
            aInColumn.Width = 75;
            aInColumn.ToolTipText = HighlightCtyCfg.DecodeString(typeof(HighlightItuZoneCfg), 1414816136, 7);
            WwvGrid.Columns.Add(aInColumn);

            var wwvColumn = new DataGridViewTextBoxColumn();
            wwvColumn.HeaderText = UserInfo.DecodeString(null, 650259617, 0, null);
            wwvColumn.Name = UserInfo.DecodeString(null, 650259410, 1, null);
            wwvColumn.DataPropertyName = UserInfo.DecodeString(null, 650259410, 1, null);
            wwvColumn.Width = 50;
            wwvColumn.ToolTipText = UserInfo.DecodeString(null, 650259645, 6, null);
            WwvGrid.Columns.Add(wwvColumn);

            var rainColumn = new DataGridViewTextBoxColumn();
            rainColumn.HeaderText = WxFilters.DecodeString(5, typeof(FilterType), 1134377286);
            rainColumn.Name = WxFilters.DecodeString(6, typeof(HighlightCfg.WwvColumnNameToken), 1134377285);
            rainColumn.DataPropertyName = WxFilters.DecodeString(8, typeof(AnnCache), 1134377291);
            rainColumn.Width = 50;
            rainColumn.ToolTipText = ConnectSettings.LookupString(4, '\u0003', 1697221208);
            WwvGrid.Columns.Add(rainColumn);

            var auColumn = new DataGridViewTextBoxColumn();
            auColumn.HeaderText = UserInfo.DecodeString(null, 650259408, 5, null);
            auColumn.Name = UserInfo.DecodeString(null, 650259408, 5, null);
            auColumn.DataPropertyName = UserInfo.DecodeString(null, 650259421, 8, null);
            auColumn.Width = 50;
            auColumn.ToolTipText = WxFilters.DecodeString(1, typeof(WwvCache), 1134378745);
            WwvGrid.Columns.Add(auColumn);

            var wwvCtyColumn = new DataGridViewTextBoxColumn();
            wwvCtyColumn.HeaderText = WxFilters.DecodeString(1, typeof(AnnFilters), 1134377270);
            wwvCtyColumn.Name = WxFilters.DecodeString(2, typeof(WxWindow), 1134377269);
            wwvCtyColumn.DataPropertyName = WxFilters.DecodeString(5, typeof(ArcClientEngine.ArcIo.Io), 1134377266);
            wwvCtyColumn.Width = 350;
            wwvCtyColumn.ToolTipText = WxFilters.DecodeString(2, typeof(WwvColumnTextToken.ForecastToolTipToken), 1134377269);
            WwvGrid.Columns.Add(wwvCtyColumn);

            var firstLinkColumn = new DataGridViewLinkColumn();
            // Added first: Mono's link column repaints its grid's cells when its colours are set.
            WwvGrid.Columns.Add(firstLinkColumn);
            firstLinkColumn.HeaderText = UserInfo.DecodeString(null, 650258972, 5, null);
            firstLinkColumn.Name = UserInfo.DecodeString(null, 650258974, 7, null);
            firstLinkColumn.DataPropertyName = UserInfo.DecodeString(null, 650258972, 5, null);
            // False makes each link cell show its own bound value rather than the column text, and
            // the click handlers read that value as the call.
            firstLinkColumn.UseColumnTextForLinkValue = false;
            firstLinkColumn.ActiveLinkColor = Color.White;
            firstLinkColumn.LinkBehavior = LinkBehavior.HoverUnderline;
            firstLinkColumn.LinkColor = Color.Blue;
            // With visited tracking on, a link that has been clicked turns to VisitedLinkColor.
            firstLinkColumn.TrackVisitedState = true;
            firstLinkColumn.VisitedLinkColor = Color.YellowGreen;
            firstLinkColumn.Width = 75;
            firstLinkColumn.ToolTipText = UserInfo.DecodeString(null, 650258971, 2, null);

            var secondLinkColumn = new DataGridViewLinkColumn();
            WwvGrid.Columns.Add(secondLinkColumn);
            secondLinkColumn.HeaderText = WxFilters.DecodeString(1, typeof(WwvColumnTextToken), 1134377758);
            secondLinkColumn.Name = WxFilters.DecodeString(3, typeof(SkimmerSpotRateGraph), 1134377756);
            secondLinkColumn.DataPropertyName = WxFilters.DecodeString(1, typeof(HighlightCountyCfg), 1134377758);
            secondLinkColumn.UseColumnTextForLinkValue = false;
            secondLinkColumn.ActiveLinkColor = Color.White;
            secondLinkColumn.LinkBehavior = LinkBehavior.HoverUnderline;
            secondLinkColumn.LinkColor = Color.Blue;
            secondLinkColumn.TrackVisitedState = true;
            secondLinkColumn.VisitedLinkColor = Color.YellowGreen;
            secondLinkColumn.Width = 75;
            secondLinkColumn.ToolTipText = UserInfo.DecodeString(null, 650258527, 6, null);

            // Programmatic mode means a header click never sorts the grid by itself. Rows are
            // sorted only when code calls Sort, and the sort glyph is likewise left to code.
            for (int z = 0; z < WwvGrid.Columns.Count; z++)
            {
                WwvGrid.Columns[z].SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            // The invariant locale makes string comparisons on this table, such as those in sorts
            // and filter expressions, the same on every machine culture. It is set on the shared
            // table before the copy is taken.
            Omr.Om.Caches.Wwv.DataSet.Tables[0].Locale = CultureInfo.InvariantCulture;
            // The grid binds to a view over a copy of the shared cache table (Utilities.UiCopy)
            // rather than to the table itself, so sorting and filtering here change only how this
            // window sees the rows.
            var view = new DataView(Utilities.UiCopy(Omr.Om.Caches.Wwv.DataSet.Tables[0], Omr.Om.Caches.Wwv.GetDataRows, WwvGrid, null));
            // The designer declares this field but never creates it, so it must be built here,
            // before the grid is bound to it.
            BindingSource = new BindingSource();
            BindingSource.DataSource = view;

            // marry dgv and bs together
            WwvGrid.DataSource = BindingSource;

            // helps with filtering
            Omr.FilterManager = new DgvFilterManager(WwvGrid);
            // Filters are looked up by column name. Only the column given here gets a text box
            // filter; the other columns get none from this method.
            Omr.FilterManager[WxFilters.DecodeString(1, typeof(AnnWindow), 1134377560)] =
                new DgvTextBoxColumnFilter();

            // The selector is not kept in a field. It works on the grid passed to its constructor,
            // and its sizes are in pixels.
            var colsel = new DataGridViewColumnSelector(WwvGrid);
            colsel.MaxHeight = 200;
            colsel.Width = 110;
        }

        /// <summary>
        ///     Called when this window is closing
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">FormClosingEventArgs e</param>
        private void WwvWindowFormClosing(object sender, FormClosingEventArgs e) {
            // FormClosing fires before the close takes place, so the state is saved even if
            // another handler cancels the close.
            SaveGridState();
        }

        /// <summary>
        ///     Describes each column's display index, width and visibility
        /// </summary>
        public void SaveGridState() {
            // One entry per column, taken in Columns order, which is the order Init added them.
            // Each entry gets four values: the formatted DisplayIndex, the width, the visibility
            // and the position count.
            var gridState = new StringCollection();
            int count = 0;
            foreach (DataGridViewColumn col in WwvGrid.Columns) {
                // count++ is a post-increment, so the first column gets 0. For example, the first
                // link column, still at DisplayIndex 6, 75 wide and shown, gives the values 6, 75,
                // True, 6.
                gridState.Add(string.Format(UserInfo.DecodeString(null, 650258552, 4, null),
                    col.DisplayIndex.ToString(HighlightCtyCfg.DecodeString(typeof(HighlightCfg.GridStateIndexFormatToken), 1414816424, 1)),
                    col.Width,
                    col.Visible,
                    count++));
            }
            // Kept in the settings, which are written to the settings file at exit.
            Omr.Om.Cfg.WwvGridState = gridState;
        }

        /// <summary>
        ///     Double click on a call; opens a lookup page for that call
        /// </summary>
        /// <param name="sender">WwvGrid: sender</param>
        /// <param name="e">DataGridViewCellEventArgs: e</param>
        private void WwvGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // The wait cursor is set before the header check, so each exit path below resets it to
            // Default.
            Cursor = Cursors.WaitCursor;
            // A double-click on a column header arrives with RowIndex -1 and has no row to read.
            if (e.RowIndex < 0) {
                Cursor = Cursors.Default;
                return;
            }
            // The clicked column's DataPropertyName picks the action. The call itself is read from
            // a named cell of the row, not from the clicked cell. Columns matching neither name
            // open nothing.
            string property = WwvGrid.Columns[e.ColumnIndex].DataPropertyName;
            DataGridViewRow row = WwvGrid.Rows[e.RowIndex];
            if (property != null) {
                string wwvCall;
                if (property.Equals(UserInfo.DecodeString(null, 650258971, 2, null))) {
                    // The row's call is passed through UtilsCallsign.GetNoSsidCall, and the result
                    // is appended to a base address string before the process starts.
                    wwvCall = UtilsCallsign.GetNoSsidCall(row.Cells[UserInfo.DecodeString(null, 650258974, 7, null)].Value.ToString());
                    Process.Start(ConnectSettings.LookupString(2, 'B', 1697222216) + wwvCall);
                }
                else if (property.Equals(WxFilters.DecodeString(1, typeof(SpotRefresher), 1134377758))) {
                    wwvCall = UtilsCallsign.GetNoSsidCall(row.Cells[WxFilters.DecodeString(0, typeof(StatesCache), 1134377759)].Value.ToString());
                    Process.Start(ConnectSettings.LookupString(5, '\u000E', 1697222223) + wwvCall);
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        ///     Link clicked; opens a lookup page for the call in the clicked cell
        /// </summary>
        /// <param name="sender">WwvGrid: sender</param>
        /// <param name="e">DataGridViewCellEventArgs: e</param>
        private void WwvGrid_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Header clicks arrive with -1 indexes; indexes past the last row or column are also
            // rejected before any cell is read.
            if (e.RowIndex < 0 || e.RowIndex >= WwvGrid.Rows.Count)
                return;
            if (e.ColumnIndex < 0 || e.ColumnIndex >= WwvGrid.Columns.Count)
                return;
            // The as cast gives null for text cells, so only the two link columns lead to a
            // lookup.
            var link = WwvGrid.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewLinkCell;
            if (link == null) {
                return;
            }
            string value = link.Value.ToString();
            value = UtilsCallsign.GetNoSsidCall(value);
            value = UtilsCallsign.ScrubCall(value);
            // When GetNoSsidCall and ScrubCall leave an empty string, nothing is opened.
            if (value.Length > 0)
                Process.Start(ConnectSettings.LookupString(5, '\u00A0', 1697222052) + value);
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its own error dialog. With ThrowException
        /// false, a bound value the grid cannot format or parse is dropped silently instead of
        /// raising an exception.
        /// </summary>
        internal void HandleDataError(object sender, DataGridViewDataErrorEventArgs e) {
            e.ThrowException = false;
        }

        private void WwvGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
        }
    }
}
