using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcObjs;
using ArcShared;
using ArcShared.ArcUtils;

namespace ArcClientUi.ArcForms
{
    /// <summary>
    /// Settings dialog over the shared ArcClientObjMgr; edits go straight into its Cfg, so there is
    /// no separate copy to commit or roll back.
    /// </summary>
    public class FrmSettings : Form
    {
        private ArcClientObjMgr _arcObjMgr;
        private IContainer components;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private TextBox tbLongitude;
        private TextBox tbLatitude;
        private Label lblLongitude;
        private Button bOk;
        private TabPage tabPage2;
        private TabControl MainTabs;
        private TextBox NameBox;
        private Label NameLabel;
        private Label ValueLabel;
        private Button ApplyButton;
        private Label StatusLabel;
        private CheckBox EnableCheck;

        public FrmSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Use this constructor at runtime; the parameterless one leaves _arcObjMgr null and
        /// Form1_Load would throw.
        /// </summary>
        public FrmSettings(ArcClientObjMgr om)
            : this()
        {
            _arcObjMgr = om;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // fill in stuffs
            StatusLabel.Text = string.Empty;
            NameBox.Text = _arcObjMgr.Cfg.CallSign;
            // Shown with InvariantCulture as they are read back, so 51.5 stays "51.5" on a
            // comma-decimal system.
            tbLatitude.Text = _arcObjMgr.Cfg.Info.Latitude.ToString(CultureInfo.InvariantCulture);
            tbLongitude.Text = _arcObjMgr.Cfg.Info.Longitude.ToString(CultureInfo.InvariantCulture);

            EnableCheck.Checked = _arcObjMgr.Cfg.AutoUpdateConnects;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // On failure StatusLabel holds the reason and the form stays open with Cfg unchanged.
            if( !ValidFields() )
                return;

            _arcObjMgr.Cfg.CallSign = NameBox.Text;

            _arcObjMgr.Cfg.Info.Latitude = float.Parse(tbLatitude.Text, CultureInfo.InvariantCulture);

            _arcObjMgr.Cfg.Info.Longitude = float.Parse(tbLongitude.Text, CultureInfo.InvariantCulture);

            // The lookup uses the text as typed; NameBox forces upper case, so a lower-case call
            // sign cannot reach the cache.
            object ctycache = _arcObjMgr.Caches.CtyCache.CtyInfoFromCall(NameBox.Text);

            // When the call sign is not found, the previous Cont, Cty and zones stay as they were.
            if( ctycache is CtyInfo == true )
            {
                _arcObjMgr.Cfg.Info.Cont = (ctycache as CtyInfo).Cont;

                _arcObjMgr.Cfg.Info.Cty = (ctycache as CtyInfo).Cty;
                _arcObjMgr.Cfg.Info.CqZone = ((ctycache as CtyInfo).CqZone).ToString();
                _arcObjMgr.Cfg.Info.ItuZone = ((ctycache as CtyInfo).ItuZone).ToString();
            }

            // Runs after Latitude and Longitude are stored so headings and distances use the new
            // station position.
            _arcObjMgr.Caches.CtyHdgDist.UpdateHeadingRange((double)_arcObjMgr.Cfg.Info.Latitude, (double)_arcObjMgr.Cfg.Info.Longitude);

            _arcObjMgr.Cfg.AutoUpdateConnects = EnableCheck.Checked;

            this.Close();
        }

        private bool ValidFields()
        {
            // verify THE CALLSIGN
            if( NameBox.Text.Length <= 0 )
            {
                StatusLabel.Text = "Can't leave Callsign field blank";
                return false;
            }

            // verify THE LATITUDE
            if( !UtilsNumeric.IsFloat(tbLatitude.Text) )
            {
                StatusLabel.Text = "Can't leave Latitude blank";
                return false;
            }

            if( !UtilsNumeric.IsFloat(tbLongitude.Text) )
            {
                StatusLabel.Text = "Can't leave Longitude blank";
                return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MainTabs = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.tbLongitude = new TextBox();
            this.tbLatitude = new TextBox();
            this.NameBox = new TextBox();
            this.lblLongitude = new Label();
            this.NameLabel = new Label();
            this.ValueLabel = new Label();
            this.ApplyButton = new Button();
            this.bOk = new Button();
            this.StatusLabel = new Label();
            this.tabPage2 = new TabPage();
            this.EnableCheck = new CheckBox();
            this.MainTabs.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTabs
            // 
            this.MainTabs.Controls.Add(this.tabPage1);
            this.MainTabs.Controls.Add(this.tabPage2);
            this.MainTabs.Location = new Point(12, 12);
            this.MainTabs.Name = "MainTabs";
            this.MainTabs.SelectedIndex = 0;
            this.MainTabs.Size = new Size(254, 203);
            this.MainTabs.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(246, 177);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbLongitude);
            this.groupBox1.Controls.Add(this.tbLatitude);
            this.groupBox1.Controls.Add(this.NameBox);
            this.groupBox1.Controls.Add(this.lblLongitude);
            this.groupBox1.Controls.Add(this.NameLabel);
            this.groupBox1.Controls.Add(this.ValueLabel);
            this.groupBox1.Location = new Point(6, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(234, 154);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Station";
            // 
            // tbLongitude
            // 
            this.tbLongitude.Location = new Point(108, 104);
            this.tbLongitude.Name = "tbLongitude";
            this.tbLongitude.Size = new Size(100, 20);
            this.tbLongitude.TabIndex = 5;
            // 
            // tbLatitude
            // 
            this.tbLatitude.Location = new Point(108, 70);
            this.tbLatitude.Name = "tbLatitude";
            this.tbLatitude.Size = new Size(100, 20);
            this.tbLatitude.TabIndex = 4;
            // 
            // NameBox
            // 
            this.NameBox.CharacterCasing = CharacterCasing.Upper;
            this.NameBox.Location = new Point(108, 36);
            this.NameBox.Name = "NameBox";
            this.NameBox.Size = new Size(100, 20);
            this.NameBox.TabIndex = 3;
            // 
            // lblLongitude
            // 
            this.lblLongitude.AutoSize = true;
            this.lblLongitude.Location = new Point(17, 106);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new Size(85, 13);
            this.lblLongitude.TabIndex = 2;
            this.lblLongitude.Text = "Longitude";
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new Point(17, 73);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new Size(79, 13);
            this.NameLabel.TabIndex = 1;
            this.NameLabel.Text = "Latitude";
            // 
            // ValueLabel
            // 
            this.ValueLabel.AutoSize = true;
            this.ValueLabel.Location = new Point(17, 40);
            this.ValueLabel.Name = "ValueLabel";
            this.ValueLabel.Size = new Size(43, 13);
            this.ValueLabel.TabIndex = 0;
            this.ValueLabel.Text = "Callsign";
            // 
            // ApplyButton
            // 
            this.ApplyButton.Location = new Point(151, 241);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new Size(75, 23);
            this.ApplyButton.TabIndex = 1;
            this.ApplyButton.Text = "Close";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new EventHandler(this.bClose_Click);
            // 
            // bOk
            // 
            this.bOk.Location = new Point(52, 241);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(75, 23);
            this.bOk.TabIndex = 2;
            this.bOk.Text = "OK";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new EventHandler(this.bOk_Click);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.ForeColor = Color.Red;
            this.StatusLabel.Location = new Point(19, 218);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new Size(32, 13);
            this.StatusLabel.TabIndex = 3;
            this.StatusLabel.Text = "Status";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.EnableCheck);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(246, 177);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Options";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // EnableCheck
            // 
            this.EnableCheck.AutoSize = true;
            this.EnableCheck.Location = new Point(49, 44);
            this.EnableCheck.Name = "EnableCheck";
            this.EnableCheck.Size = new Size(153, 17);
            this.EnableCheck.TabIndex = 0;
            this.EnableCheck.Text = "Auto update connects";
            this.EnableCheck.UseVisualStyleBackColor = true;
            // 
            // FrmSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(278, 282);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.MainTabs);
            this.Name = "FrmSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new EventHandler(this.Form1_Load);
            this.MainTabs.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
