/*
 * Lets the user pick one configured filter of a given kind from a read-only grid, exposing its
 * name and text through FilterName and Filter. The constructor builds the controls, inserts the
 * filter kind into the title and hint, then fills the grid through Utilities. Clicking a data row
 * sets DialogResult to OK and records that row's values for the caller to read.
 */
using System;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using ArcShared.ArcModels;
using ArcInterfaces.ArcModels;
using ArcShared.ArcLib;
using log4net;
using Alerts;

namespace ArcClientEngine.ArcForms
{
    public partial class FilterPicker : Form
    {
        private string filterName;
        public string FilterName {
            get
            {
                return filterName;
            }
            private set
            {
                filterName = value;
            }
        }

        private string filter;
        public string Filter
        {
            get
            {
                return filter;
            }
            private set
            {
                filter = value;
            }
        }

        ArcClientObjMgr objMgr;

        private FilterType curFilterType;

        public FilterPicker(ArcClientObjMgr om, FilterType type)
        {
            objMgr = om;
            this.curFilterType = type;

            // Must run before the next two lines, which rewrite text the designer code sets and
            // need hintLabel to exist.
            InitializeComponent();
            Text = Utilities.InsertFilterKind(curFilterType, Text);
            hintLabel.Text = Utilities.InsertFilterKind(curFilterType, hintLabel.Text);
            InitGrid();
        }

        /// <summary>
        /// Lists the configured filters of curFilterType.
        /// </summary>
        private void InitGrid()
        {
            Utilities.FillFilterGrid(filterGrid, objMgr, curFilterType);
        }

        private void filterPicOKButton_Click(object sender, EventArgs e)
        {
            this.Close(); // closing without a DialogResult leaves it Cancel
        }

        private void filterGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a column header click, which selects nothing.
            if (e.RowIndex != -1)
            {
                DialogResult = DialogResult.OK;
                // Column 1 is read as the name and column 2 as the filter text.
                FilterName = ((DataGridView)sender).Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                Filter = filterGrid.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
            }
        }
    }
}
