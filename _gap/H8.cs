// TEMPORARY skeleton: delete each type here once its real file is written
namespace DxAtlas {
    public partial interface CustomLayer {
    }
}
namespace DxAtlas {
    public partial interface DxMap {
    }
}
namespace Microsoft.VisualBasic.PowerPacks {
    public partial class LineShape : Shape {
    }
}
namespace Microsoft.VisualBasic.PowerPacks {
    public partial class Shape {
    }
}
namespace Microsoft.VisualBasic.PowerPacks {
    public partial class ShapeContainer : System.Windows.Forms.Control {
    }
}
namespace Spring.Core.IO {
    public partial class FileSystemResource : IResource {
    }
}
namespace Spring.Core.IO {
    public partial interface IResource {
    }
}
namespace Spring.Objects.Factory {
    public partial interface IObjectFactory {
    }
}
namespace Spring.Objects.Factory.Xml {
    public partial class XmlObjectFactory : IObjectFactory {
    }
}
namespace WeifenLuo.WinFormsUI.Docking {
    public partial interface IDockContent { }
    public partial class DockContent : System.Windows.Forms.Form, IDockContent { }
    public partial class DockPanel : System.Windows.Forms.Control { }
    public partial class DockContentHandler { }
    public enum DocumentStyle { DockingMdi, DockingWindow, DockingSdi, SystemMdi }
    public partial class DockPanelSkin { }
    public partial class DockPanelGradient { }
    public partial class TabGradient : DockPanelGradient { }
    public partial class DockPaneStripSkin { }
    public partial class DockPaneStripGradient { }
    public partial class DockPaneStripToolWindowGradient : DockPaneStripGradient { }
    public partial class AutoHideStripSkin { }
}
