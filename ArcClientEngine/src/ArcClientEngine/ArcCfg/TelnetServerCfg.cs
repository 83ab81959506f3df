using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ArcShared;

namespace ArcClientEngine.ArcCfg
{
    /// <summary>
    /// Settings of the local telnet server that loggers connect to.
    /// </summary>
    public class TelnetServerCfg
    {
        [Description("Local telnet server port")]
        public int Port { get; set; } = 7300;

        /// <summary>
        /// The key arguments are not read.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static void SuspendLayout<T>(T control, int key1, int key2) where T : Control
        {
            control.SuspendLayout();
        }

        /// <summary>
        /// CtyHdgDistCache's countries, each with its heading and distance from the station.
        /// </summary>
        internal sealed class CtyHdgDictHolder
        {
            internal Dictionary<string, CtyInfo> NeedCtyCache;
        }
    }
}
