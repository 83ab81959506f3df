using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;

namespace ArcClientUi.ArcForms
{
    /// <summary>
    /// Sends one typed line to the node: with spot set, a DX spot ("DX " + "frequency call
    /// comment"); otherwise a message to all ("ANNOUNCE " + text). The line is required.
    /// </summary>
    public class SpotSendForm : Form
    {
        private readonly ArcClientObjMgr objMgr;
        private readonly bool spot;
        private TextBox lineBox;
        private Label errorLabel;

        public SpotSendForm(ArcClientObjMgr om, bool spot)
        {
            this.objMgr = om;
            this.spot = spot;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lineBox = new TextBox();
            this.errorLabel = new Label();
            var promptLabel = new Label();
            var sendButton = new Button();
            var cancelButton = new Button();
            this.SuspendLayout();
            promptLabel.AutoSize = true;
            promptLabel.Location = new Point(12, 12);
            promptLabel.Text = this.spot ? "Spot (frequency call comment):" : "Message:";
            this.lineBox.Location = new Point(12, 32);
            this.lineBox.Size = new Size(360, 20);
            this.lineBox.TabIndex = 0;
            this.errorLabel.AutoSize = true;
            this.errorLabel.ForeColor = Color.Red;
            this.errorLabel.Location = new Point(12, 60);
            this.errorLabel.Name = "errorLabel";
            sendButton.Location = new Point(216, 82);
            sendButton.Size = new Size(75, 23);
            sendButton.TabIndex = 1;
            sendButton.Text = "Send";
            sendButton.Click += new EventHandler(this.SendButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(297, 82);
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            this.AcceptButton = sendButton;
            this.CancelButton = cancelButton;
            this.ClientSize = new Size(384, 117);
            this.Controls.Add(promptLabel);
            this.Controls.Add(this.lineBox);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(sendButton);
            this.Controls.Add(cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SpotSendForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = this.spot ? "Send Spot" : "Send Message";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            string text = this.lineBox.Text.Trim();
            if (text.Length == 0)
            {
                this.errorLabel.Text = this.spot ? "Enter the spot." : "Enter the message.";
                return;
            }
            this.objMgr.Io.ArxClients[0].Send((this.spot ? "DX " : "ANNOUNCE ") + text);
            this.DialogResult = DialogResult.OK;
        }

        [SecuritySafeCritical]
        internal static string ReplaceText(string text, string oldValue, string newValue, char key1, int key2)
        {
            return text.Replace(oldValue, newValue);
        }
    }
}
