using System.Drawing;
using System.Security;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Spots;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Shows the configured filters of one type and its default filter.
    /// </summary>
    public class FilterViewer : Form
    {
        private DataGridView filterGrid;
        private Label defaultLabel;
        private Button closeButton;

        public FilterViewer(ArcClientObjMgr om, FilterType type)
        {
            this.InitializeComponent();
            this.Text = Utilities.InsertFilterKind(type, "Filters");
            Utilities.FillFilterGrid(this.filterGrid, om, type);
            string name = type == FilterType.Direct ? om.Cfg.Filters.Dx.DefaultFilterName
                : type == FilterType.Annotation ? om.Cfg.Filters.Ann.DefaultFilterName : om.Cfg.Filters.Wx.DefaultFilterName;
            this.defaultLabel.Text = "Default filter: " + name;
        }

        private void InitializeComponent()
        {
            this.filterGrid = new DataGridView();
            this.defaultLabel = new Label();
            this.closeButton = new Button();
            this.SuspendLayout();
            this.filterGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.filterGrid.Location = new Point(0, 0);
            this.filterGrid.Name = "filterGrid";
            this.filterGrid.ReadOnly = true;
            this.filterGrid.RowHeadersVisible = false;
            this.filterGrid.Size = new Size(687, 198);
            this.filterGrid.TabIndex = 0;
            this.defaultLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.defaultLabel.AutoSize = true;
            this.defaultLabel.Location = new Point(12, 209);
            this.defaultLabel.Name = "defaultLabel";
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = DialogResult.OK;
            this.closeButton.Location = new Point(612, 204);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.AcceptButton = this.closeButton;
            this.ClientSize = new Size(687, 233);
            this.Controls.Add(this.filterGrid);
            this.Controls.Add(this.defaultLabel);
            this.Controls.Add(this.closeButton);
            this.Name = "FilterViewer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The A index of a WWV spot (the WWV table's "A" column).
        /// </summary>
        [SecuritySafeCritical]
        internal static string GetWwvAIndex(WwvSpot spot, char key1, int key2)
        {
            return spot.A;
        }

        [SecuritySafeCritical]
        internal static TreeNodeCollection GetTreeNodes<T>(T treeView, char key1, int key2) where T : TreeView
        {
            return treeView.Nodes;
        }

        /// <summary>
        /// Colour setting of a call highlight.
        /// </summary>
        internal sealed class ColorHolder
        {
            internal Color Value;
        }
    }
}
