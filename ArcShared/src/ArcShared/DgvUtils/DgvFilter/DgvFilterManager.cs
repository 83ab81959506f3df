using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ArcShared.DgvUtils.DgvFilter.Implementations;

namespace ArcShared.DgvUtils.DgvFilter
{
    /// <summary>
    /// Column filters on a DataGridView whose DataSource is a BindingSource or DataView: a left
    /// click on the header of a filtered column opens its filter, and the filters of all columns,
    /// joined with AND, become the list's Filter (an empty one shows every row).
    /// </summary>
    public class DgvFilterManager
    {
        private readonly DataGridView _grid;
        private readonly Dictionary<string, DgvTextBoxColumnFilter> _filters = new Dictionary<string, DgvTextBoxColumnFilter>();

        public DgvFilterManager(DataGridView grid)
        {
            _grid = grid;
            _grid.ColumnHeaderMouseClick += GridColumnHeaderMouseClick;
        }

        /// <summary>
        /// The filter of the column with this Name, or null. A filter may be set before its column
        /// is added; it applies once that column exists.
        /// </summary>
        public DgvTextBoxColumnFilter this[string columnName]
        {
            get
            {
                DgvTextBoxColumnFilter filter;
                _filters.TryGetValue(columnName, out filter);
                return filter;
            }
            set
            {
                value.Attach(this, columnName);
                _filters[columnName] = value;
            }
        }

        /// <summary>
        /// Sets the bound list's Filter from every filter with text whose column is in the grid;
        /// each filter matches on its column's DataPropertyName.
        /// </summary>
        public void RebuildFilter()
        {
            var parts = new List<string>();
            foreach (var filter in _filters.Values)
            {
                var column = _grid.Columns[filter.ColumnName];
                if (column != null && filter.FilterText.Length > 0)
                    parts.Add(filter.BuildExpression(column.DataPropertyName));
            }
            ((IBindingListView)_grid.DataSource).Filter = string.Join(" AND ", parts);
        }

        private void GridColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DgvTextBoxColumnFilter filter;
            if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && _filters.TryGetValue(_grid.Columns[e.ColumnIndex].Name, out filter))
                filter.Show(_grid.Columns[e.ColumnIndex]);
        }
    }
}
