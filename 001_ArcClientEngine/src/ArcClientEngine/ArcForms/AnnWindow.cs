using System.Drawing;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using WeifenLuo.WinFormsUI.Docking;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Docked window showing the announcement cache through the window's filter.
    /// </summary>
    public class AnnWindow : DockContent
    {
        internal DataGridView DataGrid;
        private string filter = string.Empty;
        private string filterName = string.Empty;

        public AnnWindow()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.DataGrid = Utilities.CreateSpotGrid();
            this.SuspendLayout();
            this.ClientSize = new Size(634, 273);
            this.Controls.Add(this.DataGrid);
            this.Name = "AnnWindow";
            Utilities.SetWindowTitle(this, "Announce", this.filterName, this.filter);
            this.ResumeLayout(false);
        }

        public string Filter
        {
            get { return this.filter; }
            set { this.filter = value ?? string.Empty; Utilities.SetWindowTitle(this, "Announce", this.filterName, this.filter); }
        }

        public string FilterName
        {
            get { return this.filterName; }
            set { this.filterName = value ?? string.Empty; Utilities.SetWindowTitle(this, "Announce", this.filterName, this.filter); }
        }

        /// <summary>
        /// Same as Init (the main form calls it by this name).
        /// </summary>
        public void DoFormSetup(ArcClientObjMgr om)
        {
            this.Init(om);
        }

        /// <summary>
        /// Binds the grid to the announcement cache through Filter; call after Filter is set.
        /// </summary>
        public void Init(ArcClientObjMgr om)
        {
            Utilities.BindSpotGrid(this.DataGrid, om.Caches.Ann, FilterType.Annotation, this.filter);
        }

        public void AutoScrollGrid()
        {
            Utilities.ScrollToLast(this.DataGrid);
        }
    }
}
