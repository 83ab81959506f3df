using System.Drawing;
using System.Reflection;
using System.Security;
using System.Windows.Forms;

namespace WindowsFormsApplication1.ApplicationUpdates
{
    /// <summary>
    /// Tells the user that a newer version is available; OK starts the update, Cancel does not.
    /// </summary>
    public class FrmUpdateAvailable : Form
    {
        private Label messageLabel;

        public string AppName { get; set; }

        public string UpdateVersion { get; set; }

        public FrmUpdateAvailable()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            var okButton = new Button();
            var cancelButton = new Button();
            this.SuspendLayout();
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(340, 48);
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(196, 70);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(277, 70);
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.ClientSize = new Size(364, 105);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(okButton);
            this.Controls.Add(cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdateAvailable";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Update Available";
            this.Load += (s, e) => this.messageLabel.Text = "Version " + this.UpdateVersion + " of " + this.AppName
                + " is available. Download and install it now?";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The program's own assembly (its folder holds the log files).
        /// </summary>
        [SecuritySafeCritical]
        internal static object GetCurrentAssembly(int key1, int key2)
        {
            return Assembly.GetExecutingAssembly();
        }
    }
}
