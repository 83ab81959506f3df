// Stand-in for WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin (DockPanelSuite): the look of the auto-hide strip.
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>The look of the auto-hide strip.</summary>
    public class AutoHideStripSkin {
        public DockPanelGradient DockStripGradient { get; set; }

        public TabGradient TabGradient { get; set; }

        public Font TextFont { get; set; }
    }
}
