using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using ArcInterfaces.Io;
using log4net;

namespace ArcShared.ArcIo.Tcp
{
    /// <summary>
    /// A line-based TCP link. Connect opens it to IoCfg (TcpServer hands over accepted sockets
    /// instead); a background thread then raises OnRxEvent for each line read, and OnDisconnectEvent
    /// once when either side closes the link.
    /// </summary>
    public class TcpClient : IIoClient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly object sync = new object();
        private System.Net.Sockets.TcpClient socket;
        private StreamWriter writer;

        public event OnIoClientRxEventHandler OnRxEvent;

        public event OnIoClientDisconnectEventHandler OnDisconnectEvent;

        /// <summary>
        /// The far end: the address and port connected to, or the remote end of an accepted socket.
        /// </summary>
        public IIoDeviceCfg IoCfg { get; private set; }

        public bool IsConnected { get; private set; }

        public TcpClient(IIoDeviceCfg ioCfg)
        {
            IoCfg = ioCfg;
        }

        internal TcpClient(System.Net.Sockets.TcpClient accepted)
        {
            IPEndPoint remote = (IPEndPoint)accepted.Client.RemoteEndPoint;
            IoCfg = new TcpDeviceCfg(remote.Address.ToString(), remote.Port);
            Open(accepted);
        }

        /// <summary>
        /// Opens the link; a refused connection or an unknown host throws.
        /// </summary>
        public void Connect()
        {
            System.Net.Sockets.TcpClient connecting = new System.Net.Sockets.TcpClient();
            connecting.Connect(IoCfg.Address, IoCfg.Port);
            Open(connecting);
            Start();
        }

        private void Open(System.Net.Sockets.TcpClient open)
        {
            socket = open;
            writer = new StreamWriter(socket.GetStream(), Encoding.ASCII) { AutoFlush = true };
            IsConnected = true;
        }

        /// <summary>
        /// Starts reading lines; until then the link can already send.
        /// </summary>
        internal void Start()
        {
            new Thread(ReadLines) { IsBackground = true, Name = "TcpClient " + IoCfg.Address + ":" + IoCfg.Port }.Start();
        }

        /// <summary>
        /// Writes the text as given; a failed write is logged and closes the link.
        /// </summary>
        public void Send(string text)
        {
            try
            {
                lock (sync)
                {
                    writer.Write(text);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                Disconnect();
            }
        }

        public void Disconnect()
        {
            Close("disconnected");
        }

        private void ReadLines()
        {
            string reason = "closed by the far end";
            try
            {
                StreamReader reader = new StreamReader(socket.GetStream(), Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    OnRxEvent?.Invoke(line);
                }
            }
            catch (Exception ex)
            {
                reason = ex.Message;
            }
            Close(reason);
        }

        private void Close(string reason)
        {
            lock (sync)
            {
                if (!IsConnected)
                {
                    return;
                }
                IsConnected = false;
                socket.Close();
            }
            Log.Info(IoCfg.Address + ":" + IoCfg.Port + " " + reason);
            OnDisconnectEvent?.Invoke(reason);
        }
    }
}
