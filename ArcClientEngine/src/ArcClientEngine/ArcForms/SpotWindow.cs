using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Docked window showing a spot cache through the window's filter; AnnWindow and WxWindow
    /// differ only in their cache and title.
    /// </summary>
    public abstract class SpotWindow : DockContent
    {
        internal DataGridView DataGrid;
        private readonly string kind;
        private string filter = string.Empty;
        private string filterName = string.Empty;

        protected SpotWindow(string kind, string name)
        {
            this.kind = kind;
            this.InitializeComponent(name);
        }

        private void InitializeComponent(string name)
        {
            this.DataGrid = Utilities.CreateSpotGrid();
            this.SuspendLayout();
            this.ClientSize = new Size(634, 273);
            this.Controls.Add(this.DataGrid);
            this.Name = name;
            Utilities.SetWindowTitle(this, this.kind, this.filterName, this.filter);
            this.ResumeLayout(false);
        }

        public string Filter
        {
            get { return this.filter; }
            set { this.filter = value ?? string.Empty; Utilities.SetWindowTitle(this, this.kind, this.filterName, this.filter); }
        }

        public string FilterName
        {
            get { return this.filterName; }
            set { this.filterName = value ?? string.Empty; Utilities.SetWindowTitle(this, this.kind, this.filterName, this.filter); }
        }

        public void AutoScrollGrid()
        {
            Utilities.ScrollToLast(this.DataGrid);
        }
    }
}
