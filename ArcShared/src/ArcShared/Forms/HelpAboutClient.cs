using System.Drawing;
using System.Windows.Forms;

namespace ArcShared.Forms
{
    /// <summary>
    /// Help > About: shows the user's call and the program version.
    /// </summary>
    public class HelpAboutClient : Form
    {
        private Label callLabel;
        private Label versionLabel;

        public HelpAboutClient()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.callLabel = new Label();
            this.versionLabel = new Label();
            var okButton = new Button();
            this.SuspendLayout();
            this.callLabel.AutoSize = true;
            this.callLabel.Location = new Point(12, 16);
            this.callLabel.Name = "callLabel";
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(12, 40);
            this.versionLabel.Name = "versionLabel";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(217, 72);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            this.AcceptButton = okButton;
            this.ClientSize = new Size(304, 107);
            this.Controls.Add(this.callLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpAboutClient";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Arc Client";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void Init(string call, string version)
        {
            this.callLabel.Text = "Licensed to: " + call;
            this.versionLabel.Text = "Version: " + version;
        }
    }
}
