// TEMPORARY skeleton: delete each type here once its real file is written
namespace ArcShared.ArcCfg {
    public partial class AnnCfg {
    }
}
namespace ArcShared.ArcUtils {
    public partial class DownloadUrl2 {
    }
}
namespace ArcShared.ArcUtils {
    public partial class PrecisionTimer {
    }
}
namespace ArcShared.ArcUtils {
    public enum SqlFilterType {
    }
}
namespace ArcShared.ArcUtils {
    public partial class UnZipFiles {
    }
}
namespace ArcShared.ArcUtils {
    public partial class Utility {
    }
}
namespace ArcShared.ArcUtils {
    public partial class UtilsCallsign {
    }
}
namespace ArcShared.ArcUtils {
    public partial class UtilsNumeric {
    }
}
namespace ArcShared.ArcUtils {
    public partial class UtilsSql {
    }
}
namespace ArcShared.ArcUtils {
    public partial class UtilsString {
        public partial struct Callsign {
        }
    }
}
namespace ArcShared.ArcUtils {
    public partial class UtilsValidation {
    }
}
namespace ArcShared.ArcUtils {
    public partial class UtilsVersion {
    }
}
namespace ArcShared.ArcUtils {
    public partial class UtilsXml {
    }
}
namespace ArcShared.Constants {
    public partial class GlobalConst {
    }
}
namespace ArcShared {
    public partial class CtyInfo {
    }
}
namespace ArcShared.DgvUtils {
    public partial class DataGridViewColumnSelector {
    }
}
namespace ArcShared.DgvUtils.DgvFilter {
    public partial class DgvFilterManager {
    }
}
namespace ArcShared.DgvUtils.DgvFilter.Implementations {
    public partial class DgvTextBoxColumnFilter {
    }
}
namespace ArcShared.DgvUtils {
    public partial class GridOperations {
        public partial class RowEntry {
        }
    }
}
namespace ArcShared.DxAtlas {
    public enum OutputType {
    }
}
