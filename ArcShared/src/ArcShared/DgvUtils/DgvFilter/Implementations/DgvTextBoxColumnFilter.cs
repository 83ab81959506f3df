using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ArcShared.DgvUtils.DgvFilter.Implementations
{
    /// <summary>
    /// A text filter on one column: rows whose value in that column contains the typed text stay
    /// (case as the table's CaseSensitive says); an empty text lets every row through. The text is
    /// typed in a box that drops down under the column header.
    /// </summary>
    public class DgvTextBoxColumnFilter
    {
        private DgvFilterManager _manager;
        private string _filterText = string.Empty;
        private TextBox _box;
        private ToolStripDropDown _dropDown;

        /// <summary>Name of the filtered column, given by the manager's indexer.</summary>
        public string ColumnName { get; private set; }

        /// <summary>Setting it re-filters the grid at once.</summary>
        public string FilterText
        {
            get { return _filterText; }
            set
            {
                _filterText = value ?? string.Empty;
                if (_manager != null)
                    _manager.RebuildFilter();
            }
        }

        internal void Attach(DgvFilterManager manager, string columnName)
        {
            _manager = manager;
            ColumnName = columnName;
        }

        /// <summary>
        /// "CONVERT([Col], 'System.String') LIKE '%text%'": any column type compares as text, and
        /// quotes, wildcards and brackets in the text match themselves.
        /// </summary>
        public string BuildExpression(string propertyName)
        {
            var text = new StringBuilder();
            foreach (char c in _filterText)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    text.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    text.Append("''");
                else
                    text.Append(c);
            }
            return "CONVERT([" + propertyName.Replace("]", "\\]") + "], 'System.String') LIKE '%" + text + "%'";
        }

        /// <summary>
        /// Drops the text box down under the column's header; each change filters the rows, and
        /// Enter or Escape closes the box.
        /// </summary>
        internal void Show(DataGridViewColumn column)
        {
            if (_dropDown == null)
            {
                _box = new TextBox { Width = 150 };
                _box.TextChanged += (s, e) => FilterText = _box.Text;
                _box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) _dropDown.Close(); };
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                _dropDown.Items.Add(new ToolStripControlHost(_box) { Margin = Padding.Empty, Padding = Padding.Empty });
            }
            _box.Text = _filterText;
            var grid = column.DataGridView;
            var header = grid.GetCellDisplayRectangle(column.Index, -1, false);
            _dropDown.Show(grid, new Point(header.Left, header.Bottom));
            _box.Focus();
        }
    }
}
