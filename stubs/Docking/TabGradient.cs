// Stand-in for WeifenLuo.WinFormsUI.Docking.TabGradient (DockPanelSuite): the gradient and text colour of a tab.
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>The gradient and text colour of a tab.</summary>
    public class TabGradient : DockPanelGradient {
        public Color TextColor { get; set; }
    }
}
