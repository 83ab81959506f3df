// Stand-in for WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient (DockPanelSuite): the gradients of a tab strip.
namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>The gradients of a tab strip.</summary>
    public class DockPaneStripGradient {
        public DockPanelGradient DockStripGradient { get; set; }

        public TabGradient ActiveTabGradient { get; set; }

        public TabGradient InactiveTabGradient { get; set; }
    }
}
