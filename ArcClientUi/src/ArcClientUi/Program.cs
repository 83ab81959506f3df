using System;
using System.Windows.Forms;

// log4net reads its appenders from ArcClient.exe.config.
[assembly: log4net.Config.XmlConfigurator]

namespace ArcClientUi {
    /// <summary>
    /// The start: shows the main window, which builds the object manager and everything else.
    /// </summary>
    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.Run(new ArcClientMain());
        }
    }
}
