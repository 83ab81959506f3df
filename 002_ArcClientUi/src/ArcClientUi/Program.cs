using System;
using System.Windows.Forms;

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
