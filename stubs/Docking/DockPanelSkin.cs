// Stand-in for WeifenLuo.WinFormsUI.Docking.DockPanelSkin (DockPanelSuite): the look of a DockPanel.
namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>The look of a <see cref="DockPanel"/>.</summary>
    public class DockPanelSkin {
        public AutoHideStripSkin AutoHideStripSkin { get; set; }

        public DockPaneStripSkin DockPaneStripSkin { get; set; }
    }
}
