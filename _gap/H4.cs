// TEMPORARY skeleton: delete each type here once its real file is written
namespace ArcClientEngine.ArcForms {
    public partial class AnnWindow : WeifenLuo.WinFormsUI.Docking.DockContent {
    }
}
namespace ArcClientEngine.ArcForms {
    public partial class DxSpotRateGraph : System.Windows.Forms.Form {
        public partial struct TextBundle {
        }
    }
}
namespace ArcClientEngine.ArcForms {
    public partial class FilterViewer : System.Windows.Forms.Form {
        public partial class ႥႣ {
        }
    }
}
namespace ArcClientEngine.ArcForms {
    public partial class SkimmerSpotRateGraph : System.Windows.Forms.Form {
        public partial class ObjectHolder {
        }
        public partial class Ⴈ {
        }
    }
}
namespace ArcClientEngine.ArcForms {
    public partial class Utilities {
    }
}
namespace ArcClientEngine.ArcForms {
    public partial class WxWindow : WeifenLuo.WinFormsUI.Docking.DockContent {
    }
}
namespace ArcClientUi.ArcForms {
    public partial class SpotEntryForm : System.Windows.Forms.Form {
    }
}
namespace ArcClientUi.ArcForms {
    public partial class SpotSendForm : System.Windows.Forms.Form {
    }
}
namespace ArcShared.Forms {
    public partial class HelpAboutClient : System.Windows.Forms.Form {
    }
}
namespace WindowsFormsApplication1.ApplicationUpdates {
    public partial class FrmUpdateAvailable : System.Windows.Forms.Form {
    }
}
namespace WindowsFormsApplication1.ApplicationUpdates {
    public partial class RemoteConfigFile {
    }
}
