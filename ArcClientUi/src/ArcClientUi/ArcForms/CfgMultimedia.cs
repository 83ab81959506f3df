/*
 * Shows the multimedia settings of the shared object manager in a dialog and lets the user pick,
 * preview and save the alert sound. The constructor keeps the manager and builds the controls, and
 * the Load handler fills the text boxes from om.Cfg.Multimedia. Browse and Listen work only on the
 * sound text box. Save writes that text back to AlertFile and then calls om.Io.Multimedia.Init(),
 * while Cancel closes without writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using log4net;


using ArcClientEngine.ArcObjs;
using ArcClientEngine.ArcCfg;

namespace ArcClientUi.ArcForms
{
    /// <summary>
    /// Multimedia Configuration Form.
    /// </summary>
    public class CfgMultimedia : Form
    {
        // Loger
        private static readonly ILog logerr = LogManager.GetLogger("ERROR");

        // Data
        private ArcClientObjMgr om;

        // Components container
        private IContainer components = null;

        // Controls
        private Button cancel_button;
        private Button save_button;
        /// <summary>
        /// All three text boxes are read-only, so the sound box changes only through Browse, and it
        /// is the only one Save reads.
        /// </summary>
        private TextBox audioFilename_textbox;
        private TextBox audioFilter_textbox;
        private TextBox audioPath_textbox;
        private Label audioFilename_label;
        private Label audioFilter_label;
        private Label audioPath_label;
        private Button browseAudio_button;
        private Button listen_button;

        /// <summary>
        /// Cfg Form Constructor.
        /// </summary>
        /// <param name="om">Object manager reference.</param>
        public CfgMultimedia(ArcClientObjMgr om)
        {
            // Get Arc Objects manager reference
            this.om = om;

            // Initialize Arc Forms Config
            InitializeComponent();
        }

        // Form Load
        void CfgMultimedia_Load(object sender, EventArgs e)
        {
            // Set Text Box Text
            audioFilter_textbox.Text = om.Cfg.Multimedia.MultimediaFilter;
            // Set Text Box Text
            audioPath_textbox.Text = om.Cfg.Multimedia.AlertFile;
            // Set Text Box Text
            audioFilename_textbox.Text = om.Cfg.Multimedia.AlertFile;

        } // End Form Load event

        private void browseAudio_button_Click(object sender, EventArgs e)
        {
            // Select the sound file
            string mediaFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Media\\";
            // Both the dialog and Listen resolve files under a Media folder next to the executing
            // assembly.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = mediaFolder;
            dlg.Filter = "wav files (*.wav)|*.wav";
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // SafeFileName keeps only the name, without its folder, so Listen later looks for
                // this name under Media even if the user picked it elsewhere.
                audioPath_textbox.Text = dlg.SafeFileName;
            }
            // The dialog is disposed whether or not the user confirmed.
            dlg.Dispose();
        }

        // Cancel Button pressed
        private void cancel_button_Click(object sender, EventArgs e)
        {
            // Nothing is written to om.Cfg here, so a sound picked with Browse is dropped.
            Close();
        }

        // Save Button Pressed
        private void save_button_Click(object sender, EventArgs e)
        {
            // Save
            om.Cfg.Multimedia.AlertFile = audioPath_textbox.Text;

            // Reinitialize multimedia
            om.Io.Multimedia.Init();

            // Close window
            Close();
        }

        // Listen Button Pressed
        private void listen_button_Click(object sender, EventArgs e)
        {
            // A missing or unplayable file only logs the exception message and shows nothing to
            // the user.
            try
            {
                SoundPlayer player = new SoundPlayer(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Media\\" + audioPath_textbox.Text);
                // PlaySync blocks the UI thread until the sound finishes.
                player.PlaySync();
                player.Dispose();
            }
            catch (Exception exception)
            {
                // Loger
                logerr.Error(exception.Message);
            }
        }

        // Cleaning method
        protected override void Dispose(bool disposing)
        {
            // We have to also cleanup the Form ui elements loaded
            if (disposing && (components != null))
            {
                // Frees any components registered in the container along with the form.
                components.Dispose();
            }
            // Forward to the super class
            base.Dispose(disposing);
        }

        // Form Component Initializer
        private void InitializeComponent()
        {
            // Object creation
            cancel_button = new Button();
            save_button = new Button();
            audioPath_textbox = new TextBox();
            audioPath_label = new Label();
            browseAudio_button = new Button();
            audioFilter_textbox = new TextBox();
            audioFilename_textbox = new TextBox();
            audioFilter_label = new Label();
            audioFilename_label = new Label();
            listen_button = new Button();
            this.SuspendLayout();

            // 
            // cancel_button
            // 
            cancel_button.Location = new System.Drawing.Point(364, 135);
            cancel_button.Name = "cancel_button";
            cancel_button.Size = new System.Drawing.Size(75, 23);
            cancel_button.TabIndex = 16;
            cancel_button.Text = "Cancel";
            cancel_button.UseVisualStyleBackColor = true;
            cancel_button.Click += new EventHandler(cancel_button_Click);

            // 
            // btnSaveMainMenu
            // 
            save_button.Location = new System.Drawing.Point(208, 135);
            save_button.Name = "btnSaveMainMenu";
            save_button.Size = new System.Drawing.Size(75, 23);
            save_button.TabIndex = 0;
            save_button.Text = "Save";
            save_button.UseVisualStyleBackColor = true;
            save_button.Click += new EventHandler(save_button_Click);

            // 
            // textBox2
            // 
            audioPath_textbox.Location = new System.Drawing.Point(78, 94);
            audioPath_textbox.Name = "textBox2";
            audioPath_textbox.ReadOnly = true;
            audioPath_textbox.Size = new System.Drawing.Size(196, 20);
            audioPath_textbox.TabIndex = 5;

            // 
            // label2
            // 
            audioPath_label.AutoSize = true;
            audioPath_label.Location = new System.Drawing.Point(12, 93);
            audioPath_label.Name = "label2";
            audioPath_label.Size = new System.Drawing.Size(47, 13);
            audioPath_label.TabIndex = 4;
            audioPath_label.Text = "Sounds";

            // 
            // audioFilter_textbox
            // 
            audioFilter_textbox.Location = new System.Drawing.Point(78, 56);
            audioFilter_textbox.Name = "audioFilter_textbox";
            audioFilter_textbox.ReadOnly = true;
            audioFilter_textbox.Size = new System.Drawing.Size(510, 20);
            audioFilter_textbox.TabIndex = 15;

            // 
            // audioFilename_textbox
            // 
            audioFilename_textbox.Location = new System.Drawing.Point(78, 18);
            audioFilename_textbox.Name = "audioFilename_textbox";
            audioFilename_textbox.ReadOnly = true;
            audioFilename_textbox.Size = new System.Drawing.Size(196, 20);
            audioFilename_textbox.TabIndex = 14;

            // 
            // audioFilter_label
            // 
            audioFilter_label.AutoSize = true;
            audioFilter_label.Location = new System.Drawing.Point(12, 57);
            audioFilter_label.Name = "audioFilter_label";
            audioFilter_label.Size = new System.Drawing.Size(29, 13);
            audioFilter_label.TabIndex = 13;
            audioFilter_label.Text = "Filter";

            // 
            // audioFilename_label
            // 
            audioFilename_label.AutoSize = true;
            audioFilename_label.Location = new System.Drawing.Point(12, 21);
            audioFilename_label.Name = "audioFilename_label";
            audioFilename_label.Size = new System.Drawing.Size(60, 13);
            audioFilename_label.TabIndex = 12;
            audioFilename_label.Text = "Alert file";

            // 
            // button4
            // 
            browseAudio_button.Location = new System.Drawing.Point(281, 92);
            browseAudio_button.Name = "button4";
            browseAudio_button.Size = new System.Drawing.Size(32, 23);
            browseAudio_button.TabIndex = 6;
            browseAudio_button.Text = "...";
            browseAudio_button.UseVisualStyleBackColor = true;
            browseAudio_button.Click += new EventHandler(browseAudio_button_Click);

            // 
            // listen_button
            // 
            listen_button.Location = new System.Drawing.Point(319, 92);
            listen_button.Name = "listen_button";
            listen_button.Size = new System.Drawing.Size(53, 23);
            listen_button.TabIndex = 17;
            listen_button.Text = "Listen";
            listen_button.UseVisualStyleBackColor = true;
            listen_button.Click += new EventHandler(listen_button_Click);

            // 
            // CfgMultimedia
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 170);
            this.Controls.Add(this.listen_button);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.browseAudio_button);
            this.Controls.Add(this.audioPath_textbox);
            this.Controls.Add(this.audioFilter_textbox);
            this.Controls.Add(this.audioPath_label);
            this.Controls.Add(this.audioFilename_textbox);
            this.Controls.Add(this.audioFilter_label);
            this.Controls.Add(this.audioFilename_label);
            this.Controls.Add(this.save_button);
            this.Name = "CfgMultimedia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.Load += new EventHandler(CfgMultimedia_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        } // End InitializeComponent

    } // End class CfgMultimedia

} // End ArcClientUi.ArcForms namespace
