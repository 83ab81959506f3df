// Stand-in for WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient (DockPanelSuite): the gradients of a tool window strip.
namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>The gradients of a tool window strip, with its caption.</summary>
    public class DockPaneStripToolWindowGradient : DockPaneStripGradient {
        public TabGradient ActiveCaptionGradient { get; set; }

        public TabGradient InactiveCaptionGradient { get; set; }
    }
}
