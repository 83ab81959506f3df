using System;
using System.IO;
using System.Reflection;
using Alerts;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcIo;
using log4net;

namespace ArcClientEngine.ArcObjs
{
    /// <summary>
    /// Owns the client's parts: loads the config from the program folder, builds the caches, the
    /// command handler, the e-mail alert, the links (Io, which starts the telnet server) and the
    /// background workers; ShutDown saves the config and closes the links.
    /// </summary>
    public class ArcClientObjMgr
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string cfgPath;
        private readonly CommandHandler commandHandler;
        private readonly SpotRefresher spotRefresher;
        private readonly ConfigWatcher configWatcher;
        private bool wasConnected;

        /// <summary>
        /// The object manager built last (the program builds one).
        /// </summary>
        public static ArcClientObjMgr Instance { get; private set; }

        public ClientCfg Cfg { get; private set; }

        public CacheManager Caches { get; private set; }

        public Io Io { get; private set; }

        internal AlertMailer Mailer { get; private set; }

        /// <summary>
        /// True while the link to the node is open.
        /// </summary>
        public bool Connected
        {
            get { return Io.ArxClients[0].Connected; }
        }

        public ArcClientObjMgr()
        {
            Instance = this;
            cfgPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ClientCfg.xml");
            Cfg = ClientCfg.Load(cfgPath);
            Caches = new CacheManager();
            commandHandler = new CommandHandler(this);
            Mailer = new AlertMailer(this);
            Mailer.ApplyEmailFilter();
            Io = new Io(this);
            spotRefresher = new SpotRefresher(this);
            // The watched folder is named by a hidden string; when it is missing the watcher fails
            // to start, which is logged and leaves the rest running.
            try
            {
                configWatcher = new ConfigWatcher(this);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        internal CommandHandler GetCommandHandler()
        {
            return commandHandler;
        }

        /// <summary>
        /// Runs on the main form's refresh timer with the server drop-down's text: logs when the
        /// link to that server opens or drops.
        /// </summary>
        public void Housekeeping(string server)
        {
            bool connected = Connected;
            if (connected != wasConnected)
            {
                log.Info(server + (connected ? ": connected" : ": link closed"));
                wasConnected = connected;
            }
        }

        /// <summary>
        /// Saves the config, closes the node link and stops the telnet server.
        /// </summary>
        public void ShutDown()
        {
            Cfg.Save(cfgPath);
            Io.Disconnect();
            Io.TelnetServer.Stop();
        }
    }
}
