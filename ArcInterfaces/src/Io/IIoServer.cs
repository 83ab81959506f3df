/*
 * Server I/O contract with Start, Stop, connection status and a connect event that carries an
 * IIoClient.
 */
namespace ArcInterfaces.Io
{
    public interface IIoServer
    {
        event OnIoServerConnectEventHandler OnConnectEvent;

        IIoDeviceCfg IoDeviceCfg { get; set; }

        string EofChar { get; set; }

        bool IsConnected { get; }

        void Start();

        void Stop();
    }

}
