using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcObjs;
using ArcShared.ArcUtils;
using log4net;
using WeifenLuo.WinFormsUI.Docking;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Helpers shared by the filter dialogs and the spot windows.
    /// </summary>
    public static class Utilities
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Utilities));

        /// <summary>
        /// Names the filter kind (DX, Announce, WX) in a caption: before its first "filter", or in
        /// front when the caption has none.
        /// </summary>
        public static string InsertFilterKind(FilterType type, string text)
        {
            string kind = type == FilterType.Direct ? "DX" : type == FilterType.Annotation ? "Announce" : "WX";
            int i = text.IndexOf("filter", StringComparison.OrdinalIgnoreCase);
            return i < 0 ? kind + " " + text : text.Insert(i, kind + " ");
        }

        /// <summary>
        /// Fills a grid with the configured filters of one type: number, name and filter text
        /// (FilterPicker reads the name from column 1 and the filter from column 2).
        /// </summary>
        internal static void FillFilterGrid(DataGridView grid, ArcClientObjMgr om, FilterType type)
        {
            grid.AllowUserToAddRows = false;
            grid.Columns.Add("No", "#");
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Filter", "Filter");
            grid.Columns[0].Width = 30;
            grid.Columns[1].Width = 150;
            grid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            switch (type)
            {
                case FilterType.Direct:
                    foreach (var f in om.Cfg.Filters.Dx.List) grid.Rows.Add(grid.Rows.Count + 1, f.Name, f.Filter);
                    break;
                case FilterType.Annotation:
                    foreach (var f in om.Cfg.Filters.Ann.List) grid.Rows.Add(grid.Rows.Count + 1, f.Name, f.Filter);
                    break;
                case FilterType.Wildcard:
                    foreach (var f in om.Cfg.Filters.Wx.List) grid.Rows.Add(grid.Rows.Count + 1, f.Name, f.Filter);
                    break;
            }
        }

        /// <summary>
        /// The read-only grid of a spot window (Announce, WX).
        /// </summary>
        internal static DataGridView CreateSpotGrid()
        {
            var grid = new DataGridView();
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            grid.Dock = DockStyle.Fill;
            grid.MultiSelect = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.Name = "DataGrid";
            grid.DataError += (s, e) => e.ThrowException = false;
            // Mono sizes the columns only by the rows in view, so rows that came while the window
            // was hidden are sized when it shows.
            grid.VisibleChanged += (s, e) => grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            return grid;
        }

        /// <summary>
        /// Binds a spot grid to a view of (a copy of) its cache's table showing only the rows that
        /// pass the window's filter text (turned into a row filter as the filter editor checks it).
        /// A filter the cache cannot apply is logged and the view stays unfiltered.
        /// </summary>
        internal static BindingSource BindSpotGrid(DataGridView grid, SpotCache cache, FilterType type, string filter)
        {
            cache.DataSet.Tables[0].Locale = CultureInfo.InvariantCulture;
            var bindings = new BindingSource();
            bindings.DataSource = new DataView(UiCopy(cache.DataSet.Tables[0], cache.GetDataRows, grid, () => cache.ScrollNeeded = true));
            // The row filter goes through the binding source: Mono's BindingSource would clear a
            // RowFilter set on the view beforehand.
            if (!string.IsNullOrEmpty(filter))
            {
                string rowFilter = UtilsSql.FormatSqlFilter(filter, type == FilterType.Direct ? SqlFilterType.DX : SqlFilterType.General);
                if (cache.IsValidFilter(rowFilter))
                    bindings.Filter = rowFilter;
                else
                    Log.Error("Filter cannot be applied: " + filter);
            }
            grid.DataSource = bindings;
            // Mono leaves the scroll bars of a grid scrolled while hidden where they were laid out.
            grid.VisibleChanged += (s, e) => grid.PerformLayout();
            return bindings;
        }

        /// <summary>
        /// The rows a grid made on this thread shows: a copy of the cache table, as the node link
        /// adds to the cache on its own thread. The copy starts with the cache's rows (getRows)
        /// and gets each row added later on this thread (through a control made here), then calls
        /// added.
        /// </summary>
        internal static DataTable UiCopy(DataTable table, Func<string, DataRow[]> getRows, Control grid, Action added)
        {
            var ui = new Control();
            ui.CreateControl();
            DataTable copy = table.Clone();
            copy.PrimaryKey = new[] { copy.Columns["ID"] };
            DataRowChangeEventHandler changed = (s, e) =>
            {
                object[] values = e.Row.ItemArray;
                ui.BeginInvoke((MethodInvoker)(() =>
                {
                    copy.LoadDataRow(values, true);
                    added?.Invoke();
                }));
            };
            table.RowChanged += changed;
            grid.Disposed += (s, e) =>
            {
                table.RowChanged -= changed;
                ui.Dispose();
            };
            foreach (DataRow row in getRows(string.Empty))
                copy.LoadDataRow(row.ItemArray, true);
            return copy;
        }

        /// <summary>
        /// Title and tool-tip of a spot window: the filter name, else the filter text, else none.
        /// </summary>
        internal static void SetWindowTitle(DockContent window, string kind, string filterName, string filter)
        {
            window.Text = filterName.Length > 0 ? kind + " - " + filterName : filter.Length > 0 ? kind + " - " + filter : kind;
            window.ToolTipText = filter.Length > 0 ? kind + " filter: " + filter : kind + ": no filter";
        }

        /// <summary>
        /// Keeps the newest (last) row in view.
        /// </summary>
        internal static void ScrollToLast(DataGridView grid)
        {
            if (grid.RowCount <= 0)
                return;
            // Mono moves the view only for a new current cell, not for FirstDisplayedScrollingRowIndex.
            grid.CurrentCell = grid[grid.FirstDisplayedScrollingColumnIndex, grid.RowCount - 1];
            grid.ClearSelection();
        }
    }
}
