/*
 * Delegates for client connect, disconnect and receive events, each taking a single string
 * message.
 */
#region Using Directives


#endregion

namespace ArcInterfaces.Io
{
    public delegate void OnIoClientConnectEventHandler(string msg);

    public delegate void OnIoClientDisconnectEventHandler(string msg);

    public delegate void OnIoClientRxEventHandler(string msg);
}
