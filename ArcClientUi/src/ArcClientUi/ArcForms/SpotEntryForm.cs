using System;
using System.Drawing;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;

namespace ArcClientUi.ArcForms
{
    /// <summary>
    /// Enters a DX spot (frequency, call, comment) and sends it to the node as
    /// "DX frequency call comment". Frequency and call are required.
    /// </summary>
    public class SpotEntryForm : Form
    {
        private readonly ArcClientObjMgr objMgr;
        private TextBox freqBox;
        private TextBox callBox;
        private TextBox commentBox;
        private Label errorLabel;

        public SpotEntryForm(ArcClientObjMgr om)
        {
            this.objMgr = om;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.freqBox = new TextBox();
            this.callBox = new TextBox();
            this.commentBox = new TextBox();
            this.errorLabel = new Label();
            var sendButton = new Button();
            var cancelButton = new Button();
            this.SuspendLayout();
            string[] captions = { "Frequency (kHz):", "DX call:", "Comment:" };
            TextBox[] boxes = { this.freqBox, this.callBox, this.commentBox };
            for (int i = 0; i < 3; i++)
            {
                this.Controls.Add(new Label { Text = captions[i], Location = new Point(12, 15 + 28 * i), AutoSize = true });
                boxes[i].Location = new Point(110, 12 + 28 * i);
                boxes[i].Size = new Size(i == 2 ? 260 : 120, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
            this.callBox.CharacterCasing = CharacterCasing.Upper;
            this.errorLabel.AutoSize = true;
            this.errorLabel.ForeColor = Color.Red;
            this.errorLabel.Location = new Point(12, 100);
            this.errorLabel.Name = "errorLabel";
            sendButton.Location = new Point(214, 122);
            sendButton.Size = new Size(75, 23);
            sendButton.TabIndex = 3;
            sendButton.Text = "Send";
            sendButton.Click += new EventHandler(this.SendButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(295, 122);
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 4;
            cancelButton.Text = "Cancel";
            this.AcceptButton = sendButton;
            this.CancelButton = cancelButton;
            this.ClientSize = new Size(384, 157);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(sendButton);
            this.Controls.Add(cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SpotEntryForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Spot Entry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            string freq = this.freqBox.Text.Trim();
            string call = this.callBox.Text.Trim();
            // An empty required field keeps the dialog open with its message.
            if (freq.Length == 0 || call.Length == 0)
            {
                this.errorLabel.Text = freq.Length == 0 ? "Enter the frequency." : "Enter the DX call.";
                return;
            }
            this.objMgr.Io.ArxClients[0].Send(("DX " + freq + " " + call + " " + this.commentBox.Text.Trim()).TrimEnd());
            this.DialogResult = DialogResult.OK;
        }
    }
}
