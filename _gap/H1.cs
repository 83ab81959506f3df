// TEMPORARY skeleton: delete each type here once its real file is written
namespace Alerts {
    public partial class ClientContext {
    }
}
namespace Alerts {
    public partial class CurveHelpers {
    }
}
namespace Alerts {
    public partial class FactoryHolders {
        public partial class FactoryHolder {
        }
        public partial struct TimeState {
        }
    }
}
namespace Alerts {
    public partial class LayoutHelper {
        public partial class ႥႰ {
        }
    }
}
namespace Alerts {
    public partial class ReportHelpers {
        public partial class DxccCacheHolder {
        }
    }
}
namespace Alerts {
    public partial class ResourceAnchor {
    }
}
namespace Alerts {
    public partial class ResourceMarker {
    }
}
namespace Alerts {
    public partial class ResourceStrings {
    }
}
namespace Alerts {
    public partial class ႨႨ {
    }
}
namespace Alerts {
    public partial class ႳႨ {
    }
}
