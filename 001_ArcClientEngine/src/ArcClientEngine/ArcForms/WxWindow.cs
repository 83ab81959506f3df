using System.Drawing;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using WeifenLuo.WinFormsUI.Docking;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Docked window showing the WX cache through the window's filter.
    /// </summary>
    public class WxWindow : DockContent
    {
        internal DataGridView DataGrid;
        private string filter = string.Empty;
        private string filterName = string.Empty;

        public WxWindow()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.DataGrid = Utilities.CreateSpotGrid();
            this.SuspendLayout();
            this.ClientSize = new Size(634, 273);
            this.Controls.Add(this.DataGrid);
            this.Name = "WxWindow";
            Utilities.SetWindowTitle(this, "WX", this.filterName, this.filter);
            this.ResumeLayout(false);
        }

        public string Filter
        {
            get { return this.filter; }
            set { this.filter = value ?? string.Empty; Utilities.SetWindowTitle(this, "WX", this.filterName, this.filter); }
        }

        public string FilterName
        {
            get { return this.filterName; }
            set { this.filterName = value ?? string.Empty; Utilities.SetWindowTitle(this, "WX", this.filterName, this.filter); }
        }

        /// <summary>
        /// Binds the grid to the WX cache through Filter; call after Filter is set.
        /// </summary>
        public void DoFormSetup(ArcClientObjMgr om)
        {
            Utilities.BindSpotGrid(this.DataGrid, om.Caches.Wx, FilterType.Wildcard, this.filter);
        }

        public void AutoScrollGrid()
        {
            Utilities.ScrollToLast(this.DataGrid);
        }
    }
}
