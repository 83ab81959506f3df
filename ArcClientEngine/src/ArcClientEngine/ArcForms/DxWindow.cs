/*
 * Shows DX spots in a dockable, read-only grid. DoFormSetup stores the object manager, titles the
 * window from the filter and binds the grid to the Dx cache. It must run before anything that
 * reads services.ObjectManager, such as the tool-tip handler or SaveGridState. The filter text
 * lives in services.Label and the filter name in a field, and both feed the title and tool-tip.
 * Clicking a callsign starts a process with the cleaned call, while a right click opens a filter
 * editor that can append a DxFilter. On closing, the column layout is written back to the
 * configuration.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ArcInterfaces.Filters;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcShared.ArcUtils;
using ArcClientEngine.ArcCaches;
using Alerts;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Docking content that owns one DataGrid. The grid is internal, so it can be reached from
    /// elsewhere in the assembly.
    /// </summary>
    public class DxWindow : DockContent
    {
        internal DataGridView DataGrid;
        private static readonly object syncObject;
        /// <summary>
        /// Starts empty, so FilterName is never null before it is first set.
        /// </summary>
        private string cachedFilterName;
        /// <summary>
        /// Holds the object manager, the grid bindings, the filter text and a component container
        /// for this window.
        /// </summary>
        private HighlightCqZoneCfg.FormServices services;

        [SecuritySafeCritical]
        static DxWindow()
        {
            // The static constructor runs once, before the first instance, so the resolver is
            // registered before InitializeComponent looks up any strings.
            ConnectSettings.RegisterResourceResolver();
            syncObject = new object();
        }

        public DxWindow()
        {
            // Created before InitializeComponent and before Filter is assigned, because both
            // Filter accessors go through services.
            this.services = new HighlightCqZoneCfg.FormServices();
            this.cachedFilterName = string.Empty;
            this.InitializeComponent();
            // Filter is set last because it writes to services, which must already exist.
            this.Filter = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container is released, and only on an explicit Dispose; on the finalizer
            // path disposing is false and it is skipped.
            if (disposing && this.services.Container != null)
            {
                this.services.Container.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four cell styles: alternating rows, column headers, body cells and row headers.
        /// The grid fills the window, is read-only and single-select, allows no added or deleted
        /// rows and lets columns be reordered.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.DataGrid = new DataGridView();
            ((ISupportInitialize)this.DataGrid).BeginInit();
            this.SuspendLayout();
            // 
            // DataGrid
            // 
            this.DataGrid.AllowUserToAddRows = false;
            this.DataGrid.AllowUserToDeleteRows = false;
            this.DataGrid.AllowUserToOrderColumns = true;
            this.DataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.SelectionBackColor = ConnectDatExtensions.PickColor(588, 535);
            dataGridViewCellStyle1.SelectionForeColor = ClientCty.PickGridColor('ģ', 275);
            this.DataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = ClientCty.PickGridColor('υ', 1012);
            dataGridViewCellStyle2.Font = new Font(HighlightCtyCfg.DecodeString(typeof(WxFilters), 1414815835, 8), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = ConnectDatExtensions.PickColor(514, 601);
            dataGridViewCellStyle2.SelectionForeColor = ClientCty.PickGridColor('ɺ', 586);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.DataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = HighlightCfg.PickColor('\\', 105);
            dataGridViewCellStyle3.Font = new Font(HighlightCtyCfg.DecodeString(typeof(HighlightArrlSectionCfg), 1414815828, 7), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = ClientCty.PickGridColor('Ⱦ', 524);
            dataGridViewCellStyle3.SelectionBackColor = ConnectDatExtensions.PickColor(257, 346);
            dataGridViewCellStyle3.SelectionForeColor = ClientCty.PickGridColor('Ϲ', 969);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.DataGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid.Dock = DockStyle.Fill;
            this.DataGrid.Location = new Point(0, 0);
            this.DataGrid.MultiSelect = false;
            this.DataGrid.Name = WxFilters.DecodeString(0, typeof(LayoutHelper.DxGridNameToken), 1134377598);
            this.DataGrid.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = ClientCty.PickGridColor('È', 249);
            dataGridViewCellStyle4.Font = new Font(HighlightCtyCfg.DecodeString(typeof(WxFilters), 1414815828, 7), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.DataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid.RowTemplate.Height = 24;
            this.DataGrid.Size = new Size(634, 273);
            this.DataGrid.TabIndex = 2;
            this.DataGrid.CellContentClick += new DataGridViewCellEventHandler(this.DataGrid_CellContentClick);
            this.DataGrid.CellContentDoubleClick += new DataGridViewCellEventHandler(this.DataGrid_CellContentDoubleClick);
            this.DataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGrid_CellFormatting);
            this.DataGrid.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.DataGrid_CellToolTipTextNeeded);
            this.DataGrid.DataError += new DataGridViewDataErrorEventHandler(this.OnDataError);
            // 
            // DxWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(634, 273);
            this.Controls.Add(this.DataGrid);
            this.Font = new Font(WxFilters.DecodeString(3, typeof(HighlightArrlSectionCfg), 1134377593), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = HighlightCtyCfg.DecodeString(typeof(DesignerHelpers), 1414815849, 2);
            this.Text = ConnectSettings.LookupString(4, '\u0015', 1697222511);
            this.FormClosing += new FormClosingEventHandler(this.DxWindow_FormClosing);
            ((ISupportInitialize)this.DataGrid).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The call is normalized and shown as the editor's filter. Only an OK result appends a new
        /// DxFilter with the editor's name and filter, so Cancel leaves the list as it was.
        /// </summary>
        private void AddDxFilterForCall(object sender, string call)
        {
            call = LayoutHelper.TrimOrUpper<string>(call, 'ɕ', 580);
            FilterEditor editor = new FilterEditor(services.ObjectManager, FilterType.Direct) { Filter = call };
            MultimediaCfg.ShowModal<Form>(editor, 289, 320);
            if (editor.DialogResult == DialogResult.OK)
            {
                services.ObjectManager.Cfg.Filters.Dx.List.Add(new DxFilter(editor.FilterName, editor.Filter));
            }
        }

        private void SetFilterAndTitle(object sender, string filter)
        {
            filter = LayoutHelper.TrimOrUpper<string>(filter, 'ě', 266);
            // Stores the normalized text, so Filter returns this rather than the raw argument. The
            // title set below replaces any title from the FilterName setter.
            this.Filter = filter;
            // A named filter takes precedence in the title. Without a name, the raw filter
            // is shown, and with neither a default title is used.
            if (this.FilterName.Length > 0)
            {
                this.Text = WxFilters.DecodeString(7, typeof(TelnetServerCfg), 1134377572) + this.FilterName;
                this.ToolTipText = UserInfo.DecodeString(null, 650258540, 5, null) + this.FilterName + WxFilters.DecodeString(5, typeof(FilterType), 1134377424) + filter;
            }
            else if (filter.Length > 0)
            {
                this.Text = WxFilters.DecodeString(4, typeof(DxccCacheData), 1134377575) + filter;
                this.ToolTipText = UserInfo.DecodeString(null, 650258535, 0, null) + filter;
            }
            else
            {
                this.Text = ConnectSettings.LookupString(6, '²', 1697222509);
                this.ToolTipText = WxFilters.DecodeString(4, typeof(WwvWindow), 1134377431);
            }
        }

        private void DxWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveGridState();
        }

        public void SaveGridState()
        {
            // One entry per column, in the grid's collection order.
            StringCollection gridState = new StringCollection();
            int num = 0;

            foreach (DataGridViewColumn column in this.DataGrid.Columns)
            {
                // Each entry combines the display index, width and visibility with num, the
                // running position from 0. With three columns, num is 0, 1 and 2 whatever their
                // display order, so each entry records both positions.
                gridState.Add(string.Format(UserInfo.DecodeString(null, 650258548, 8, null),
                    column.DisplayIndex.ToString(HighlightCtyCfg.DecodeString(typeof(ClientCty), 1414816429, 4)),
                    DesignerHelpers.GetColumnWidth<DataGridViewColumn>(column, 'Κ', 'Ι'),
                    HighlightCfg.IsBandVisible<DataGridViewBand>(column, 976, 'Ϥ'),
                    num++));
            }
            // Kept in the settings, which are written to the settings file at exit.
            this.services.ObjectManager.Cfg.DxGridState = gridState;
        }

        /// <summary>
        /// Binds the window to the object manager: title and tool-tip from the filter, and the
        /// grid to the DX cache rows that pass it. Called after FilterName and Filter are set.
        /// </summary>
        public void DoFormSetup(ArcObjs.ArcClientObjMgr om)
        {
            // Set before the grid is bound, because the tool-tip handler and SaveGridState read
            // services.ObjectManager.
            this.services.ObjectManager = om;
            this.SetFilterAndTitle(this, this.Filter);
            // The tool-tip handler finds the spot's and the spotter's country columns by hidden
            // names; the grid generates its columns from the DX table (again when it is shown).
            this.DataGrid.ColumnAdded += (s, e) =>
            {
                e.Column.HeaderText = e.Column.HeaderText; // Mono shows the Name where no header text was set
                if (e.Column.DataPropertyName == "Cty") e.Column.Name = ConnectSettings.LookupString(1, '¹', 1697222357);
                if (e.Column.DataPropertyName == "DeCty") e.Column.Name = ConnectSettings.LookupString(4, '\u000E', 1697222352);
            };
            // The returned bindings are kept in services for the life of the window.
            this.services.Bindings = Utilities.BindSpotGrid(this.DataGrid, om.Caches.Dx, FilterType.Direct, this.Filter);
            // Nothing else calls AddDxFilterForCall: a right click on a call opens the
            // filter editor with that call.
            this.DataGrid.CellMouseClick += (s, e) =>
            {
                // Row and column indices of -1 mean header cells and are ignored. Convert.ToString
                // turns a null cell value into an empty string.
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.DataGrid.Columns[e.ColumnIndex].DataPropertyName == "Call")
                    this.AddDxFilterForCall(s, Convert.ToString(this.DataGrid[e.ColumnIndex, e.RowIndex].Value));
            };
        }

        public void AutoScrollGrid()
        {
            // Returns early on an empty grid, so Rows[RowCount - 1] is never indexed at -1.
            if (this.DataGrid.RowCount <= 0)
            {
                return;
            }
            Utilities.ScrollToLast(this.DataGrid);
            HighlightCfg.ClearGridSelection<DataGridView>(this.DataGrid, 'Ϫ', 970);
            this.DataGrid.Rows[this.DataGrid.RowCount - 1].Selected = true;
            this.DataGrid.ClearSelection();
        }

        private void DataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Both indices are range-checked, because the event also fires for header cells with
            // index -1.
            if (e.RowIndex < 0 || e.RowIndex >= this.DataGrid.Rows.Count)
            {
                return;
            }
            if (e.ColumnIndex < 0 || e.ColumnIndex >= this.DataGrid.Columns.Count)
            {
                return;
            }

            // Only link cells act on a click; any other cell type returns here.
            DataGridViewLinkCell linkCell = this.DataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewLinkCell;
            if (linkCell == null)
            {
                return;
            }

            string call = linkCell.Value != null ? linkCell.Value.ToString() : null;
            if (call == null)
            {
                return;
            }

            // The call is reduced by GetNoSsidCall, then ScrubCall. If nothing remains, no process
            // is started.
            call = UtilsCallsign.GetNoSsidCall(call);
            call = UtilsCallsign.ScrubCall(call);
            if (call.Length > 0)
            {
                Process.Start(ConnectSettings.LookupString(4, '@', 1697222053) + call);
            }
        }

        private void DataGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The wait cursor is set back to Default on both exits of this method.
            this.Cursor = Cursors.WaitCursor;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            // The action is chosen by the column's header text, and each branch cleans its call
            // the same way as the click handler.
            string CmdLine = this.DataGrid.Columns[e.ColumnIndex].HeaderText;
            DataGridViewRow row = this.DataGrid.Rows[e.RowIndex];

            if (CmdLine != null)
            {
                if (CmdLine == "Call")
                {
                    string call = UtilsCallsign.GetNoSsidCall(row.Cells[UserInfo.DecodeString(null, 650259119, 3, null)].Value.ToString());
                    call = UtilsCallsign.ScrubCall(call);
                    if (call.Length > 0)
                    {
                        Process.Start(ConnectSettings.LookupString(5, 'x', 1697222223) + call);
                    }
                }
                else if (CmdLine == "DE")
                {
                    string spotter = UtilsCallsign.GetNoSsidCall(row.Cells["DE"].Value.ToString());
                    spotter = UtilsCallsign.ScrubCall(spotter);
                    if (spotter.Length > 0)
                    {
                        Process.Start(ConnectSettings.LookupString(6, 'k', 1697222220) + spotter);
                    }
                }
                else if (CmdLine == WxFilters.DecodeString(8, typeof(MultimediaCfg), 1134377751))
                {
                    string other = UtilsCallsign.GetNoSsidCall(row.Cells[WxFilters.DecodeString(0, typeof(ArcConnectsCache), 1134377759)].Value.ToString());
                    other = UtilsCallsign.ScrubCall(other);
                    if (other.Length > 0)
                    {
                        Process.Start(ConnectSettings.LookupString(3, 'S', 1697222217) + other);
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        private void DataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // All formatting for every cell is delegated to this single call.
            ClientCty.GetConvertValue<ConvertEventArgs>(e, 660, 668);
        }

        private void DataGrid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Header rows have index -1 and get no tool-tip.
            if (e.RowIndex <= -1)
            {
                return;
            }

            if (e.ColumnIndex == this.DataGrid.Columns["Call"].Index)
            {
                DataGridViewCell cell = this.DataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string call = cell.Value.ToString();
                // Reads the spot's country column by the hidden name given in DoFormSetup, using
                // its formatted value.
                string info = this.DataGrid.Rows[e.RowIndex].Cells[ConnectSettings.LookupString(1, '¹', 1697222357)].FormattedValue.ToString();
                cell.ToolTipText = this.services.ObjectManager.Caches.Dxcc.GetToolTipInfo(info, call);
            }

            // Checked separately from the Call column, so each column gets its own lookup. The
            // spotter's country is looked up with an empty call.
            if (e.ColumnIndex == this.DataGrid.Columns[ConnectSettings.LookupString(4, '\u000E', 1697222352)].Index)
            {
                DataGridViewCell cell = this.DataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string text = cell.FormattedValue.ToString();
                cell.ToolTipText = this.services.ObjectManager.Caches.Dxcc.GetToolTipInfo(text, string.Empty);
            }
        }

        internal void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Grid data errors are suppressed rather than raised to the caller.
            e.ThrowException = false;
        }

        public string Filter
        {
            get
            {
                // The active filter is held in services.Label rather than in a field of
                // this window.
                return this.services.Label;
            }
            set
            {
                this.services.Label = value;
            }
        }

        public string FilterName
        {
            get
            {
                return this.cachedFilterName;
            }
            set
            {
                this.cachedFilterName = value;
                // Updates the title at once; SetFilterAndTitle later replaces it with its own
                // title.
                this.Text = WxFilters.DecodeString(2, typeof(WxWindow), 1134377569) + value;
            }
        }
    }
}
