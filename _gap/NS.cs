namespace ArcHelpers { internal static class NsGap {} }
namespace ArcInterfaces.ArcModels { internal static class NsGap {} }
namespace ArcShared.ArcConstants { internal static class NsGap {} }
namespace ArcShared.ArcIo.Pcxx { internal static class NsGap {} }
namespace ArcShared.ArcLib { internal static class NsGap {} }
namespace ArcShared.ArcModels { internal static class NsGap {} }
namespace ArcShared.ExtensionMethods.Objects { internal static class NsGap {} }
