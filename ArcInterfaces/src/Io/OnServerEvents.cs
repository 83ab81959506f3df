/*
 * Delegates for server events; connect passes an IIoClient, while disconnect and receive pass a
 * string.
 */
#region Using Directives


#endregion

namespace ArcInterfaces.Io
{
    public delegate void OnIoServerConnectEventHandler(IIoClient obj);

    public delegate void OnIoServerDisconnectEventHandler(string msg);

    public delegate void OnIoServerRxEventHandler(string msg);
}
