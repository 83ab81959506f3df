using ArcShared.ArcIo.Tcp;

namespace ArcClientEngine.ArcIo
{
    /// <summary>
    /// The link to a cluster node: logs in with the call, then hands each line the node sends to
    /// Io.ProcessLine on the link's reader thread.
    /// </summary>
    public sealed class ArxClient
    {
        private readonly Io io;
        private TcpClient link;

        public bool Connected
        {
            get { return link != null && link.IsConnected; }
        }

        internal ArxClient(Io io)
        {
            this.io = io;
        }

        /// <summary>
        /// Opens the link and sends the login line; a failed connect throws and leaves Connected false.
        /// </summary>
        internal void Connect(string address, int port, string call)
        {
            link = new TcpClient(new TcpDeviceCfg(address, port));
            link.OnRxEvent += io.ProcessLine;
            link.Connect();
            Send(call);
        }

        /// <summary>
        /// Sends one line to the node.
        /// </summary>
        public void Send(string line)
        {
            link.Send(line + "\r\n");
        }

        internal void Disconnect()
        {
            if (link != null)
            {
                link.Disconnect();
            }
        }
    }
}
