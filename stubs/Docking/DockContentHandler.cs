// Stand-in for WeifenLuo.WinFormsUI.Docking.DockContentHandler (DockPanelSuite): the docking state of one content.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>The docking state of one content: its form, its panel and its tab text.</summary>
    public class DockContentHandler {
        private string tabText;

        public DockContentHandler(Form form) {
            this.Form = form;
        }

        public Form Form { get; private set; }

        /// <summary>The panel that shows the content, null while it is not shown in one.</summary>
        public DockPanel DockPanel { get; internal set; }

        /// <summary>The text of the content's tab; the form's Text while none is set.</summary>
        public string TabText {
            get { return string.IsNullOrEmpty(this.tabText) ? this.Form.Text : this.tabText; }
            set { this.tabText = value; this.DockPanel?.UpdateTab(this.Form); }
        }

        public string ToolTipText { get; set; }
    }
}
