// Stand-in for WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin (DockPanelSuite): the look of the tab strips.
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>The look of the document and tool window tab strips.</summary>
    public class DockPaneStripSkin {
        public DockPaneStripGradient DocumentGradient { get; set; }

        public DockPaneStripToolWindowGradient ToolWindowGradient { get; set; }

        public Font TextFont { get; set; }
    }
}
