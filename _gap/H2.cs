// TEMPORARY skeleton: delete each type here once its real file is written
namespace ArcClientEngine.ArcCaches {
    public partial class AnnCache {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class BuddyCache {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class CacheManager {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class CacheObject {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class DxCache {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class DxSpotRates {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class ProvincesCache {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class TalkCache {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class UserCmdCacheDat {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class WxCache {
    }
}
namespace ArcInterfaces.Spots {
    public partial class AnnWxSpot {
    }
}
namespace ArcInterfaces.Spots {
    public partial class DxSpot {
    }
}
namespace ArcInterfaces.Spots {
    public partial class WwvSpot {
    }
}
namespace ArcShared.ExtensionMethods {
    public partial class AnnWxSpotExt {
    }
}
namespace ArcShared.ExtensionMethods {
    public partial class DxSpotExt {
    }
}
namespace ArcClientEngine.ArcCaches {
    public partial class DbFieldsClient {
        public partial class Connected {
        }
    }
}
