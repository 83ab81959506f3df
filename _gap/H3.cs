// TEMPORARY skeleton: delete each type here once its real file is written
namespace ArcClientEngine.ArcCfg {
    public partial class AccountInfo {
    }
}
namespace ArcClientEngine.ArcCfg {
    public partial class ClientCfg {
        public partial class ClientSettings {
        }
        public partial class CtyDictHolder {
        }
        public partial class FilterConfig {
        }
    }
}
namespace ArcClientEngine.ArcCfg {
    public partial class DxEmailCfg {
    }
}
namespace ArcClientEngine.ArcCfg {
    public partial class MultimediaCfg {
    }
}
namespace ArcClientEngine.ArcCfg.OldHighlightCode {
    public partial class HighlightItuZoneCfg {
    }
}
namespace ArcClientEngine.ArcCfg.OldHighlightCode {
    public partial class StatesHighlightCfg {
    }
}
namespace ArcClientEngine.ArcCfg {
    public partial class TelnetServerCfg {
        public partial class ConnectionState {
        }
    }
}
namespace ArcClientEngine.ArcCfg {
    public partial class UserInfo {
        public partial struct ArcClientObjMgrRef {
        }
    }
}
namespace ArcInterfaces.Filters {
    public partial class AnnFilter {
    }
}
namespace ArcInterfaces.Filters {
    public partial class DxFilter {
    }
}
namespace ArcInterfaces.Filters {
    public partial class WxFilter {
    }
}
namespace ArcInterfaces.Filters {
    public partial class WxHighlightFilter {
    }
}
namespace ArcInterfaces.Io {
    public partial class UserCmdCfg {
    }
}
