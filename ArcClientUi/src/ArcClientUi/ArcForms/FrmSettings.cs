/*
 * Dialog that shows the station call sign, latitude, longitude and an auto-update-connects flag
 * from the manager's Cfg, and writes them back when OK is pressed. Load copies the Cfg values into
 * the controls. OK first runs ValidFields, then stores the fields, looks up country data for the
 * call sign, recomputes headings from the new position and closes. Close shuts the form without
 * touching Cfg.
 */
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
        /// <summary>
        /// Set only by the one-argument constructor; both Cfg and Caches are reached through it.
        /// </summary>
        private ArcClientObjMgr _arcObjMgr;
        private IContainer components;
        private TabPage tabGeneral;
        private GroupBox gbStation;
        private TextBox tbLongitude;
        private TextBox tbLatitude;
        private Label lblLongitude;
        private Button bOk;
        private TabPage tabOptions;
        private TabControl MainTabs;
        private TextBox tbCallsign;
        private Label lblLatitude;
        private Label lblCallsign;
        private Button bClose;
        /// <summary>
        /// Red label for the validation message; Load clears its designer text "Status".
        /// </summary>
        private Label StatusLabel;
        private CheckBox cbAutoUpdateConnects;

        public FrmSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Use this constructor at runtime; the parameterless one leaves _arcObjMgr null and
        /// FrmSettings_Load would throw.
        /// </summary>
        public FrmSettings(ArcClientObjMgr om)
            : this()
        {
            _arcObjMgr = om;
        }

        private void FrmSettings_Load(object sender, EventArgs e)
        {
            // fill in stuffs
            StatusLabel.Text = string.Empty;
            tbCallsign.Text = _arcObjMgr.Cfg.CallSign;
            // Shown with InvariantCulture as they are read back, so 51.5 stays "51.5" on a
            // comma-decimal system.
            tbLatitude.Text = _arcObjMgr.Cfg.Info.Latitude.ToString(CultureInfo.InvariantCulture);
            tbLongitude.Text = _arcObjMgr.Cfg.Info.Longitude.ToString(CultureInfo.InvariantCulture);

            cbAutoUpdateConnects.Checked = _arcObjMgr.Cfg.AutoUpdateConnects;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            // Text box edits are dropped here, since Cfg is written only in bOk_Click.
            Close();
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // On failure StatusLabel holds the reason and the form stays open with Cfg unchanged.
            if( !ValidFields() )
                return;

            _arcObjMgr.Cfg.CallSign = tbCallsign.Text;

            _arcObjMgr.Cfg.Info.Latitude = float.Parse(tbLatitude.Text, CultureInfo.InvariantCulture);

            _arcObjMgr.Cfg.Info.Longitude = float.Parse(tbLongitude.Text, CultureInfo.InvariantCulture);

            // The lookup uses the text as typed; tbCallsign forces upper case, so a lower-case call
            // sign cannot reach the cache.
            CtyInfo ctyInfo = _arcObjMgr.Caches.CtyCache.CtyInfoFromCall(tbCallsign.Text);

            // When the call sign is not found, the previous Cont, Cty and zones stay as they were.
            if( ctyInfo != null )
            {
                _arcObjMgr.Cfg.Info.Cont = ctyInfo.Cont;

                _arcObjMgr.Cfg.Info.Cty = ctyInfo.Cty;
                // Info keeps zones as text, so the zone values are stored in their ToString form.
                _arcObjMgr.Cfg.Info.CqZone = ctyInfo.CqZone.ToString();
                _arcObjMgr.Cfg.Info.ItuZone = ctyInfo.ItuZone.ToString();
            }

            // Runs after Latitude and Longitude are stored so headings and distances use the new
            // station position.
            _arcObjMgr.Caches.CtyHdgDist.UpdateHeadingRange(_arcObjMgr.Cfg.Info.Latitude, _arcObjMgr.Cfg.Info.Longitude);

            // Like every other field, the flag is stored only on OK, never as the box is toggled.
            _arcObjMgr.Cfg.AutoUpdateConnects = cbAutoUpdateConnects.Checked;

            this.Close();
        }

        /// <summary>
        /// Checks run in order: call sign, then latitude, then longitude. The first failure sets
        /// StatusLabel and returns false, so only one message shows at a time.
        /// </summary>
        private bool ValidFields()
        {
            // verify THE CALLSIGN
            if( tbCallsign.Text.Length <= 0 )
            {
                // The check is on length alone, so a call sign of only spaces passes.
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

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose; base.Dispose then
        /// handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are built and resumed at the end. This method also
        /// hooks up both Click handlers and the Load handler and makes tbCallsign upper-case-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainTabs = new TabControl();
            this.tabGeneral = new TabPage();
            this.gbStation = new GroupBox();
            this.tbLongitude = new TextBox();
            this.tbLatitude = new TextBox();
            this.tbCallsign = new TextBox();
            this.lblLongitude = new Label();
            this.lblLatitude = new Label();
            this.lblCallsign = new Label();
            this.bClose = new Button();
            this.bOk = new Button();
            this.StatusLabel = new Label();
            this.tabOptions = new TabPage();
            this.cbAutoUpdateConnects = new CheckBox();
            this.MainTabs.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.gbStation.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTabs
            // 
            this.MainTabs.Controls.Add(this.tabGeneral);
            this.MainTabs.Controls.Add(this.tabOptions);
            this.MainTabs.Location = new Point(12, 12);
            this.MainTabs.Name = "MainTabs";
            this.MainTabs.SelectedIndex = 0;
            this.MainTabs.Size = new Size(254, 203);
            this.MainTabs.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.gbStation);
            this.tabGeneral.Location = new Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new Padding(3);
            this.tabGeneral.Size = new Size(246, 177);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // gbStation
            // 
            this.gbStation.Controls.Add(this.tbLongitude);
            this.gbStation.Controls.Add(this.tbLatitude);
            this.gbStation.Controls.Add(this.tbCallsign);
            this.gbStation.Controls.Add(this.lblLongitude);
            this.gbStation.Controls.Add(this.lblLatitude);
            this.gbStation.Controls.Add(this.lblCallsign);
            this.gbStation.Location = new Point(6, 17);
            this.gbStation.Name = "gbStation";
            this.gbStation.Size = new Size(234, 154);
            this.gbStation.TabIndex = 0;
            this.gbStation.TabStop = false;
            this.gbStation.Text = "Station";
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
            // tbCallsign
            // 
            this.tbCallsign.CharacterCasing = CharacterCasing.Upper;
            this.tbCallsign.Location = new Point(108, 36);
            this.tbCallsign.Name = "tbCallsign";
            this.tbCallsign.Size = new Size(100, 20);
            this.tbCallsign.TabIndex = 3;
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
            // lblLatitude
            // 
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.Location = new Point(17, 73);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new Size(79, 13);
            this.lblLatitude.TabIndex = 1;
            this.lblLatitude.Text = "Latitude";
            // 
            // lblCallsign
            // 
            this.lblCallsign.AutoSize = true;
            this.lblCallsign.Location = new Point(17, 40);
            this.lblCallsign.Name = "lblCallsign";
            this.lblCallsign.Size = new Size(43, 13);
            this.lblCallsign.TabIndex = 0;
            this.lblCallsign.Text = "Callsign";
            // 
            // bClose
            // 
            this.bClose.Location = new Point(151, 241);
            this.bClose.Name = "bClose";
            this.bClose.Size = new Size(75, 23);
            this.bClose.TabIndex = 1;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new EventHandler(this.bClose_Click);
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
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.cbAutoUpdateConnects);
            this.tabOptions.Location = new Point(4, 22);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.Size = new Size(246, 177);
            this.tabOptions.TabIndex = 1;
            this.tabOptions.Text = "Options";
            this.tabOptions.UseVisualStyleBackColor = true;
            // 
            // cbAutoUpdateConnects
            // 
            this.cbAutoUpdateConnects.AutoSize = true;
            this.cbAutoUpdateConnects.Location = new Point(49, 44);
            this.cbAutoUpdateConnects.Name = "cbAutoUpdateConnects";
            this.cbAutoUpdateConnects.Size = new Size(153, 17);
            this.cbAutoUpdateConnects.TabIndex = 0;
            this.cbAutoUpdateConnects.Text = "Auto update connects";
            this.cbAutoUpdateConnects.UseVisualStyleBackColor = true;
            // 
            // FrmSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(278, 282);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.MainTabs);
            this.Name = "FrmSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new EventHandler(this.FrmSettings_Load);
            this.MainTabs.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.gbStation.ResumeLayout(false);
            this.gbStation.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.tabOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
