// Stand-in for WeifenLuo.WinFormsUI.Docking.DockContent (DockPanelSuite): a form that can be shown as a tab of a DockPanel.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>
    /// A form that <see cref="Show(DockPanel)"/> puts into a tab of a <see cref="DockPanel"/>; shown any other
    /// way it is an ordinary top-level form.
    /// </summary>
    public class DockContent : Form, IDockContent {
        public DockContent() {
            this.DockHandler = new DockContentHandler(this);
        }

        public DockContentHandler DockHandler { get; private set; }

        public DockPanel DockPanel {
            get { return this.DockHandler.DockPanel; }
        }

        public string TabText {
            get { return this.DockHandler.TabText; }
            set { this.DockHandler.TabText = value; }
        }

        public string ToolTipText {
            get { return this.DockHandler.ToolTipText; }
            set { this.DockHandler.ToolTipText = value; this.DockPanel?.UpdateTab(this); }
        }

        /// <summary>Shows the form as a document of <paramref name="dockPanel"/>.</summary>
        public void Show(DockPanel dockPanel) {
            dockPanel.AddDocument(this);
        }
    }
}
