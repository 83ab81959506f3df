using ArcInterfaces.Io;

namespace ArcShared.ArcIo.Tcp
{
    /// <summary>
    /// Address and port of a TCP link or listener.
    /// </summary>
    public sealed class TcpDeviceCfg : IIoDeviceCfg
    {
        public string Address { get; set; }

        public int Port { get; set; }

        public TcpDeviceCfg(string address, int port)
        {
            Address = address;
            Port = port;
        }
    }
}
