// Stand-in for WeifenLuo.WinFormsUI.Docking.DockPanelGradient (DockPanelSuite): a colour gradient of the panel's skin.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>A colour gradient of the panel's skin.</summary>
    public class DockPanelGradient {
        public Color StartColor { get; set; }

        public Color EndColor { get; set; }

        public LinearGradientMode LinearGradientMode { get; set; }
    }
}
