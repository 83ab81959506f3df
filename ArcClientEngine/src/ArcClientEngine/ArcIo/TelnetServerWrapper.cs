using System;
using System.Collections.Generic;
using System.Reflection;
using Alerts;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Io;
using ArcShared.ArcIo.Tcp;
using log4net;

namespace ArcClientEngine.ArcIo
{
    /// <summary>
    /// The local telnet server for loggers: listens on 127.0.0.1, gives each connection a
    /// SessionHandler, and passes the node's records to the logged-in sessions whose filter they pass.
    /// </summary>
    public sealed class TelnetServerWrapper
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ArcClientObjMgr objMgr;
        private readonly TcpServer server;
        private readonly List<SessionHandler> sessions = new List<SessionHandler>();

        internal TelnetServerWrapper(ArcClientObjMgr objMgr, int port)
        {
            this.objMgr = objMgr;
            server = new TcpServer(new TcpDeviceCfg("127.0.0.1", port));
            server.OnConnectEvent += OnConnect;
        }

        /// <summary>
        /// Starts listening; a port in use is logged and leaves the server off.
        /// </summary>
        internal void Start()
        {
            try
            {
                server.Start();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Stops listening and closes every session's link.
        /// </summary>
        internal void Stop()
        {
            server.Stop();
            foreach (SessionHandler session in Snapshot())
            {
                session.IoClient.Disconnect();
            }
        }

        /// <summary>
        /// The live list of sessions; a session leaves it when its link closes.
        /// </summary>
        internal List<SessionHandler> GetSessions()
        {
            return sessions;
        }

        /// <summary>
        /// Sends the text of a record just added to its cache to each logged-in session whose
        /// filter for that kind (DX, ANN or WX) passes it.
        /// </summary>
        internal void SendSpot(string tag, string text)
        {
            foreach (SessionHandler session in Snapshot())
            {
                try
                {
                    if (session.LoggedIn && Passes(tag, session))
                    {
                        session.SendLine(text);
                    }
                }
                catch (Exception ex)
                {
                    log.Error(session.SessionName + ": " + ex.Message);
                }
            }
        }

        private bool Passes(string tag, SessionHandler session)
        {
            switch (tag)
            {
                case "DX":
                    return objMgr.Caches.Dx.NewestRowPasses(session.DxFilter);
                case "ANN":
                    return objMgr.Caches.Ann.NewestRowPasses(session.AnnFilter);
                default:
                    return objMgr.Caches.Wx.NewestRowPasses(session.WxFilter);
            }
        }

        private SessionHandler[] Snapshot()
        {
            lock (sessions)
            {
                return sessions.ToArray();
            }
        }

        /// <summary>
        /// A new connection: its session is named after the far end and sends its info file, then
        /// reads each line the user types.
        /// </summary>
        private void OnConnect(IIoClient client)
        {
            try
            {
                IIoDeviceCfg remote = ((TcpClient)client).IoCfg;
                SessionHandler session = new SessionHandler(remote.Address + ":" + remote.Port, objMgr);
                session.IoClient = client;
                lock (sessions)
                {
                    sessions.Add(session);
                }
                client.OnRxEvent += line => ProcessInput(session, line);
                client.OnDisconnectEvent += reason =>
                {
                    lock (sessions)
                    {
                        sessions.Remove(session);
                    }
                };
                session.SendInfo();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private static void ProcessInput(SessionHandler session, string line)
        {
            try
            {
                session.ProcessInput(line);
            }
            catch (Exception ex)
            {
                log.Error(session.SessionName + ": " + ex.Message);
            }
        }
    }
}
