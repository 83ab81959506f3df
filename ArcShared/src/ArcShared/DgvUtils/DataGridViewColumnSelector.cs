using System;
using System.Windows.Forms;

namespace ArcShared.DgvUtils
{
    /// <summary>
    /// A right click on the grid's column headers opens a list of its columns with check boxes:
    /// unchecking a column hides it, checking it shows it again.
    /// </summary>
    public class DataGridViewColumnSelector
    {
        private readonly DataGridView _grid;
        private readonly CheckedListBox _list = new CheckedListBox();
        private readonly ToolStripControlHost _host;
        private readonly ToolStripDropDown _popup = new ToolStripDropDown();

        /// <summary>Largest height of the pop-up list; a longer list scrolls.</summary>
        public int MaxHeight { get; set; }

        /// <summary>Width of the pop-up list.</summary>
        public int Width { get; set; }

        public DataGridViewColumnSelector(DataGridView grid)
        {
            _grid = grid;
            MaxHeight = 300;
            Width = 200;
            _list.CheckOnClick = true;
            _list.BorderStyle = BorderStyle.None;
            _host = new ToolStripControlHost(_list) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            _popup.Padding = Padding.Empty;
            _popup.Items.Add(_host);
            // Mono raises no CellMouseClick for header cells; both raise ColumnHeaderMouseClick.
            _grid.ColumnHeaderMouseClick += GridColumnHeaderMouseClick;
        }

        private void GridColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex != -1)
                return;
            // The list is refilled on each opening, one item per column in column order, so an
            // item's index is its column's index.
            _list.ItemCheck -= ListItemCheck;
            _list.Items.Clear();
            foreach (DataGridViewColumn column in _grid.Columns)
                _list.Items.Add(column.HeaderText, column.Visible);
            _list.ItemCheck += ListItemCheck;
            _host.Size = new System.Drawing.Size(Width, Math.Min(MaxHeight, _list.ItemHeight * _list.Items.Count + 6));
            _popup.Show(Control.MousePosition);
        }

        private void ListItemCheck(object sender, ItemCheckEventArgs e)
        {
            _grid.Columns[e.Index].Visible = e.NewValue == CheckState.Checked;
        }
    }
}
