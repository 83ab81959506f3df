using System;
using System.Collections.Generic;
using System.Reflection;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Spots;
using ArcShared.ExtensionMethods;
using log4net;

namespace ArcClientEngine.ArcIo
{
    /// <summary>
    /// The client's links: the node link (ArxClients[0]), whose records become spots in their caches,
    /// the multimedia alerts, and the local telnet server for loggers.
    /// </summary>
    public class Io
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ArcClientObjMgr objMgr;

        public List<ArxClient> ArxClients { get; private set; }

        public MultimediaIo Multimedia { get; private set; }

        public TelnetServerWrapper TelnetServer { get; private set; }

        /// <summary>
        /// Builds the links and starts the telnet server on 127.0.0.1 at the configured port.
        /// </summary>
        internal Io(ArcClientObjMgr objMgr)
        {
            this.objMgr = objMgr;
            Multimedia = new MultimediaIo(objMgr);
            Multimedia.Init();
            ArxClients = new List<ArxClient> { new ArxClient(this) };
            TelnetServer = new TelnetServerWrapper(objMgr, objMgr.Cfg.TelnetServer.Port);
            TelnetServer.Start();
        }

        /// <summary>
        /// Opens the link to the node at the entry's address and port and logs in with the
        /// configured call; a failure is logged and leaves the link closed.
        /// </summary>
        public void Connect(ArcClientConnectDat host)
        {
            try
            {
                ArxClients[0].Connect(host.Url, host.Port, objMgr.Cfg.Call);
            }
            catch (Exception ex)
            {
                log.Error(host.Url + ":" + host.Port + " " + ex.Message);
            }
        }

        public void Disconnect()
        {
            ArxClients[0].Disconnect();
        }

        /// <summary>
        /// One record from the node, its first '^' field the tag (DX, ANN, WX or WWV). DX spots
        /// also go to the multimedia alerts and, as their "DX de" line, to the e-mail alert; DX, ANN
        /// and WX records go to the telnet sessions (DX as that line, ANN and WX as received). A
        /// line that does not parse is logged and skipped.
        /// </summary>
        internal void ProcessLine(string line)
        {
            try
            {
                string tag = line.Split('^')[0];
                string text = line;
                switch (tag)
                {
                    case "DX":
                        DxSpot dx = new DxSpot();
                        DxSpotExt.DeserializeClient(dx, line);
                        objMgr.Caches.Dx.AddSpot(dx);
                        Multimedia.ProcessSpot(dx);
                        text = DxSpotExt.GetUserString(dx);
                        objMgr.Mailer.SendAlertEmail(text);
                        break;
                    case "ANN":
                    case "WX":
                        AnnWxSpot annWx = new AnnWxSpot();
                        AnnWxSpotExt.DeserializeClient(annWx, line);
                        if (tag == "ANN")
                        {
                            objMgr.Caches.Ann.AddSpot(annWx);
                        }
                        else
                        {
                            objMgr.Caches.Wx.AddSpot(annWx);
                        }
                        break;
                    case "WWV":
                        WwvSpot wwv = new WwvSpot();
                        AnnWxSpotExt.DeserializeClient(wwv, line);
                        objMgr.Caches.Wwv.AddSpot(wwv);
                        return;
                    default:
                        log.Warn("Unknown record skipped: " + line);
                        return;
                }
                TelnetServer.SendSpot(tag, text);
            }
            catch (Exception ex)
            {
                log.Error("Line skipped: " + line + " (" + ex.Message + ")");
            }
        }
    }
}
