// TEMPORARY skeleton: delete each type here once its real file is written
namespace App.Spots {
    public partial class ResourceBootstrap {
    }
}
namespace ArcClientUi {
    public partial class ClientUiStrings {
    }
}
namespace ArcClientUi {
    public partial class Samples {
        public partial struct ConfigLayout {
        }
    }
}
namespace ArcInterfaces {
    public partial class ArcClientStrings {
    }
}
namespace ArcInterfaces {
    public partial class ArcErrorStrings {
    }
}
