// TEMPORARY skeleton: delete each type here once its real file is written
namespace ArcClientEngine.ArcIo {
    public partial class Io {
    }
}
namespace ArcClientEngine.ArcIo {
    public partial class TelnetServerWrapper {
    }
}
namespace ArcClientEngine.ArcObjs {
    public partial class ArcClientObjMgr {
    }
}
namespace ArcClientEngine.ArcObjs {
    public partial class ArcWebService {
    }
}
namespace ArcInterfaces.Arcx {
    public partial class ArcLogInResp {
    }
}
namespace ArcInterfaces.Arcx {
    public partial class ArcLogInRqst {
    }
}
namespace ArcInterfaces.Io {
    public partial interface IIoClient {
    }
}
namespace ArcInterfaces.Io {
    public partial interface IIoDeviceCfg {
    }
}
namespace ArcShared.ArcIo.Tcp {
    public partial class TcpClient {
    }
}
namespace ArcShared.ArcIo.Tcp {
    public partial class TcpServer {
    }
}
namespace ArcShared.ArcIo.Telnet {
    public partial class ReverseBeaconClient {
    }
}
namespace ArcShared.ArcIo.Telnet {
    public partial class TelnetServerClient {
    }
}
namespace ArcShared.ExtensionMethods.Login {
    public partial class ArcLogInRespExt {
    }
}
namespace ArcShared.ExtensionMethods.Login {
    public partial class ArcLogInRqstExt {
    }
}
