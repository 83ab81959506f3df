using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using ArcInterfaces.Io;
using log4net;

namespace ArcShared.ArcIo.Tcp
{
    /// <summary>
    /// Listens on IoDeviceCfg's address and port. Each accepted connection becomes a TcpClient that
    /// is handed to OnConnectEvent before it starts reading, so handlers miss no line.
    /// </summary>
    public class TcpServer : IIoServer
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private TcpListener listener;

        public event OnIoServerConnectEventHandler OnConnectEvent;

        public IIoDeviceCfg IoDeviceCfg { get; set; }

        /// <summary>
        /// Part of IIoServer; lines are ended by CR/LF here, so it is not read.
        /// </summary>
        public string EofChar { get; set; }

        /// <summary>
        /// True while listening.
        /// </summary>
        public bool IsConnected
        {
            get { return listener != null; }
        }

        public TcpServer(IIoDeviceCfg ioDeviceCfg)
        {
            IoDeviceCfg = ioDeviceCfg;
        }

        /// <summary>
        /// Starts listening; a port in use throws SocketException.
        /// </summary>
        public void Start()
        {
            TcpListener started = new TcpListener(IPAddress.Parse(IoDeviceCfg.Address), IoDeviceCfg.Port);
            started.Start();
            listener = started;
            new Thread(() => AcceptClients(started)) { IsBackground = true, Name = "TcpServer " + IoDeviceCfg.Port }.Start();
        }

        /// <summary>
        /// Stops listening; links already accepted stay open.
        /// </summary>
        public void Stop()
        {
            TcpListener stopped = listener;
            listener = null;
            if (stopped != null)
            {
                stopped.Stop();
            }
        }

        private void AcceptClients(TcpListener accepting)
        {
            try
            {
                while (true)
                {
                    TcpClient client = new TcpClient(accepting.AcceptTcpClient());
                    OnConnectEvent?.Invoke(client);
                    client.Start();
                }
            }
            catch (Exception ex)
            {
                // Stop ends the wait with an exception; only other failures are logged.
                if (listener == accepting)
                {
                    Log.Error(ex.Message);
                }
            }
        }
    }
}
