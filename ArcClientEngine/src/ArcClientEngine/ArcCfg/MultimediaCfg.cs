using System.ComponentModel;
using System.Windows.Forms;

namespace ArcClientEngine.ArcCfg
{
    /// <summary>
    /// Sound alerts for DX spots that pass MultimediaFilter: Alert plays AlertFile (a .wav in the
    /// Media folder), FullAnnounce ("Announce All") speaks call and frequency. Both start off.
    /// </summary>
    public class MultimediaCfg
    {
        [Description("Play the alert file for a matching spot")]
        public bool Alert { get; set; }

        [Description("Alert sound file in the Media folder")]
        public string AlertFile { get; set; } = string.Empty;

        [Description("Announce call and frequency of a matching spot")]
        public bool FullAnnounce { get; set; }

        [Description("DX filter for alerts")]
        public string MultimediaFilter { get; set; } = string.Empty;

        /// <summary>
        /// Shows the form modally; the key arguments are not read.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static void ShowModal<T>(T form, int key1, int key2) where T : Form
        {
            form.ShowDialog();
        }
    }
}
