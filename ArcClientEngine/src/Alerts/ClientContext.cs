using ArcClientEngine.ArcObjs;

namespace Alerts
{
    /// <summary>
    /// AlertMailer's reference to the object manager, set once by its constructor.
    /// </summary>
    internal sealed class ClientContext
    {
        internal ArcClientObjMgr ObjectManager;
    }
}
