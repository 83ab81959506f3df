/*
 * Builds a spot filter through a tabbed wizard. Each page's controls fire handlers that rebuild
 * one partial filter text in a read-only box on that page. When the last page is selected, the
 * checks and options parts are joined and the origin, advanced and type parts are appended. The
 * result is then formatted and tried against the spot cache, which sets the status text and
 * whether Save is enabled. Save checks only the name, adds a DxFilter holding that name and the
 * combined text to the configured list, and closes the window. The handlers share the partial text
 * boxes and the layout holder, whose object manager the constructor sets before any control
 * exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using ArcClientEngine;
using ArcClientEngine.ArcObjs;
using ArcClientEngine.ArcForms;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcInterfaces.Filters;
using ArcShared.ArcConstants;
using ArcShared.ArcUtils;
using App.Spots;

namespace ArcClientUi.ArcForms {
	
	/// <summary>
	/// Each page writes its part into its own read-only box, and only the last page's handler reads
	/// them all. A part can therefore be changed on its page at any time, and the combined filter
	/// picks it up on the next visit to the last page.
	/// </summary>
	public class DxFilterWizard : Form {
		
		#region DESIGNER

		/// <summary>
		/// InitializeComponent creates no container and never assigns this field, so after it runs
		/// the field is still null and the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private TabPage tabPageIntro;
		private TabPage tabPageType;
		private Label labelIntro;
		/// <summary>
		/// Holds the type part. TypeCombo_SelectedValueChanged writes it and
		/// Tabs_SelectedIndexChanged appends it last. When empty, AppendFilter skips it.
		/// </summary>
		private TextBox textBoxTypeFilter;
		private TabPage tabPageChecks;
		private Label labelOrigin;
		/// <summary>
		/// Holds the origin part. ModeCombo_SelectedValueChanged writes it, and it is the first
		/// part appended after the checks and options parts are combined.
		/// </summary>
		private TextBox textBoxOriginFilter;
		private Label labelChecksFilter;
		/// <summary>
		/// Holds the checks part. UpdateChecksFilter rebuilds it, and it can be joined with the
		/// options part on the last page.
		/// </summary>
		private TextBox textBoxChecksFilter;
		private CheckBox checkBoxFlag;
		private Button buttonSave;
		private Label labelName;
		/// <summary>
		/// Holds the combined filter that Save stores. Tabs_SelectedIndexChanged rebuilds it on
		/// each visit to the last page.
		/// </summary>
		private TextBox textBoxFilter;
		private Label labelFilter;
		private Button buttonClose;
		private TextBox textBoxIntroNote;
		private Label labelChecks;
		private TabPage tabPageOptions;
		/// <summary>
		/// Holds the options part. UpdateOptionsFilter writes it, and it can be joined with the
		/// checks part on the last page.
		/// </summary>
		private TextBox textBoxOptionsFilter;
		private Label labelLevel;
		private CheckBox checkBoxExtra;
		/// <summary>
		/// Shows the result of the validity check on the last page, or the missing-name message
		/// from ValidateInput.
		/// </summary>
		private Label labelStatus;
		/// <summary>
		/// Holds the object manager and the controls that are not kept as fields. Handlers reach
		/// both through it, so it must be filled before any handler runs.
		/// </summary>
		private DxFilterWizardSupport.WizardControls layout;
		#endregion

		#region DISPOSE
		
		/// <summary>
		/// Only the designer container is disposed here. The controls created in
		/// InitializeComponent are released through the base class.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// disposing is false on the finalizer path, where other managed objects must not be
			// touched, so the container is released only on an explicit Dispose.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#endregion

		#region DESIGNER METHOD

		/// <summary>
		/// Creates every control, then adds the seven pages in the order that fixes their
		/// SelectedIndex, sets sizes and texts, and hooks each handler. Layout is suspended on the
		/// tab control, each page and the form while this runs, and resumed at the end, so the
		/// controls are laid out once rather than after each add.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DxFilterWizard));
			layout.Tabs = new TabControl();
			tabPageIntro = new TabPage();
			textBoxIntroNote = new TextBox();
			layout.IntroMiddleBox = new TextBox();
			layout.IntroTopBox = new TextBox();
			labelIntro = new Label();
			tabPageChecks = new TabPage();
			labelChecks = new Label();
			layout.ChecksSubCheck = new CheckBox();
			layout.ChecksMainCheck = new CheckBox();
			labelChecksFilter = new Label();
			textBoxChecksFilter = new TextBox();
			tabPageOptions = new TabPage();
			textBoxOptionsFilter = new TextBox();
			layout.OptionsFilterLabel = new Label();
			layout.LevelCombo = new ComboBox();
			labelLevel = new Label();
			layout.FormatCombo = new ComboBox();
			layout.FormatLabel = new Label();
			layout.EncodingLabel = new Label();
			layout.EncodingCombo = new ComboBox();
			checkBoxExtra = new CheckBox();
			layout.OptionsHeadingLabel = new Label();
			layout.OriginPage = new TabPage();
			textBoxOriginFilter = new TextBox();
			layout.OriginFilterLabel = new Label();
			layout.OriginCombo = new ComboBox();
			labelOrigin = new Label();
			layout.OriginIntroBox = new TextBox();
			tabPageType = new TabPage();
			layout.TypeFilterLabel = new Label();
			textBoxTypeFilter = new TextBox();
			layout.TypeLabel = new Label();
			layout.TypeCombo = new ComboBox();
			layout.TypeIntroBox = new TextBox();
			layout.AdvancedPage = new TabPage();
			layout.AdvancedFilterBox = new TextBox();
			layout.AdvancedFilterLabel = new Label();
			checkBoxFlag = new CheckBox();
			layout.AdvancedSecondCheck = new CheckBox();
			layout.FinishPage = new TabPage();
			labelStatus = new Label();
			buttonClose = new Button();
			buttonSave = new Button();
			labelName = new Label();
			layout.FilterNameBox = new TextBox();
			textBoxFilter = new TextBox();
			labelFilter = new Label();
			layout.Tabs.SuspendLayout();
			tabPageIntro.SuspendLayout();
			tabPageChecks.SuspendLayout();
			tabPageOptions.SuspendLayout();
			layout.OriginPage.SuspendLayout();
			tabPageType.SuspendLayout();
			layout.AdvancedPage.SuspendLayout();
			layout.FinishPage.SuspendLayout();
			this.SuspendLayout();
			layout.Tabs.Controls.Add(tabPageIntro);
			layout.Tabs.Controls.Add(tabPageChecks);
			layout.Tabs.Controls.Add(tabPageOptions);
			layout.Tabs.Controls.Add(layout.OriginPage);
			layout.Tabs.Controls.Add(tabPageType);
			layout.Tabs.Controls.Add(layout.AdvancedPage);
			layout.Tabs.Controls.Add(layout.FinishPage);
			layout.Tabs.Dock = DockStyle.Fill;
			layout.Tabs.Location = new Point(0, 0);
			layout.Tabs.Name = DxFilterWizardSupport.DecodeString(1471850284, 12, 2);
			layout.Tabs.SelectedIndex = 0;
			layout.Tabs.Size = new Size(660, 268);
			layout.Tabs.TabIndex = 0;
			layout.Tabs.SelectedIndexChanged += new EventHandler(Tabs_SelectedIndexChanged);
			tabPageIntro.Controls.Add(textBoxIntroNote);
			tabPageIntro.Controls.Add(layout.IntroMiddleBox);
			tabPageIntro.Controls.Add(layout.IntroTopBox);
			tabPageIntro.Controls.Add(labelIntro);
			tabPageIntro.Location = new Point(4, 22);
			tabPageIntro.Name = DxFilterWizardSupport.DecodeString(1471850320, 29, 2);
			tabPageIntro.Padding = new Padding(3);
			tabPageIntro.Size = new Size(652, 242);
			tabPageIntro.TabIndex = 0;
			tabPageIntro.Text = DxFilterWizardSupport.DecodeString(1471849731, 26, 2);
			tabPageIntro.UseVisualStyleBackColor = true;
			textBoxIntroNote.BorderStyle = BorderStyle.None;
			textBoxIntroNote.Location = new Point(28, 157);
			textBoxIntroNote.Multiline = true;
			textBoxIntroNote.Name = DxFilterWizardSupport.DecodeString(1471849747, 1, 1);
			textBoxIntroNote.ReadOnly = true;
			textBoxIntroNote.Size = new Size(580, 57);
			textBoxIntroNote.TabIndex = 3;
			textBoxIntroNote.Text = DxFilterWizardSupport.DecodeString(1471849709, 4, 0);
			layout.IntroMiddleBox.BorderStyle = BorderStyle.None;
			layout.IntroMiddleBox.Location = new Point(28, 107);
			layout.IntroMiddleBox.Multiline = true;
			layout.IntroMiddleBox.Name = DxFilterWizardSupport.DecodeString(1471849623, 22, 8);
			layout.IntroMiddleBox.ReadOnly = true;
			layout.IntroMiddleBox.Size = new Size(580, 57);
			layout.IntroMiddleBox.TabIndex = 2;
			layout.IntroMiddleBox.Text = DxFilterWizardSupport.DecodeString(1471849624, 24, 2);
			layout.IntroTopBox.BorderStyle = BorderStyle.None;
			layout.IntroTopBox.Location = new Point(28, 44);
			layout.IntroTopBox.Multiline = true;
			layout.IntroTopBox.Name = DxFilterWizardSupport.DecodeString(1471850285, 28, 7);
			layout.IntroTopBox.ReadOnly = true;
			layout.IntroTopBox.Size = new Size(580, 57);
			layout.IntroTopBox.TabIndex = 1;
			layout.IntroTopBox.Text = resources.GetString(DxFilterWizardSupport.DecodeString(1471849471, 22, 2));
			labelIntro.AutoSize = true;
			labelIntro.Location = new Point(52, 44);
			labelIntro.Name = DxFilterWizardSupport.DecodeString(1471850216, 26, 8);
			labelIntro.Size = new Size(0, 13);
			labelIntro.TabIndex = 0;
			tabPageChecks.Controls.Add(labelChecks);
			tabPageChecks.Controls.Add(layout.ChecksSubCheck);
			tabPageChecks.Controls.Add(layout.ChecksMainCheck);
			tabPageChecks.Controls.Add(labelChecksFilter);
			tabPageChecks.Controls.Add(textBoxChecksFilter);
			tabPageChecks.Location = new Point(4, 22);
			tabPageChecks.Name = DxFilterWizardSupport.DecodeString(1471850083, 31, 3);
			tabPageChecks.Size = new Size(652, 242);
			tabPageChecks.TabIndex = 3;
			tabPageChecks.Text = DxFilterWizardSupport.DecodeString(1471849468, 14, 8);
			tabPageChecks.UseVisualStyleBackColor = true;
			labelChecks.AutoSize = true;
			labelChecks.Location = new Point(107, 37);
			labelChecks.Name = DxFilterWizardSupport.DecodeString(1471849421, 10, 8);
			labelChecks.Size = new Size(180, 13);
			labelChecks.TabIndex = 5;
			labelChecks.Text = DxFilterWizardSupport.DecodeString(1471849411, 30, 3);
			layout.ChecksSubCheck.AutoSize = true;
			layout.ChecksSubCheck.Enabled = false;
			layout.ChecksSubCheck.Location = new Point(311, 89);
			layout.ChecksSubCheck.Name = DxFilterWizardSupport.DecodeString(1471849402, 21, 6);
			layout.ChecksSubCheck.Size = new Size(144, 17);
			layout.ChecksSubCheck.TabIndex = 1;
			layout.ChecksSubCheck.Text = DxFilterWizardSupport.DecodeString(1471849407, 10, 8);
			layout.ChecksSubCheck.UseVisualStyleBackColor = true;
			layout.ChecksSubCheck.Click += new EventHandler(ChecksSubCheck_Click);
			layout.ChecksMainCheck.AutoSize = true;
			layout.ChecksMainCheck.Location = new Point(110, 89);
			layout.ChecksMainCheck.Name = DxFilterWizardSupport.DecodeString(1471849363, 4, 8);
			layout.ChecksMainCheck.Size = new Size(121, 17);
			layout.ChecksMainCheck.TabIndex = 4;
			layout.ChecksMainCheck.Text = DxFilterWizardSupport.DecodeString(1471849361, 23, 7);
			layout.ChecksMainCheck.UseVisualStyleBackColor = true;
			layout.ChecksMainCheck.Click += new EventHandler(ChecksMainCheck_Click);
			labelChecksFilter.AutoSize = true;
			labelChecksFilter.Location = new Point(21, 153);
			labelChecksFilter.Name = DxFilterWizardSupport.DecodeString(1471849315, 20, 3);
			labelChecksFilter.Size = new Size(29, 13);
			labelChecksFilter.TabIndex = 3;
			labelChecksFilter.Text = DxFilterWizardSupport.DecodeString(1471850120, 31, 1);
			textBoxChecksFilter.Location = new Point(77, 153);
			textBoxChecksFilter.Multiline = true;
			textBoxChecksFilter.Name = DxFilterWizardSupport.DecodeString(1471849339, 3, 0);
			textBoxChecksFilter.ReadOnly = true;
			textBoxChecksFilter.Size = new Size(480, 40);
			textBoxChecksFilter.TabIndex = 2;
			tabPageOptions.Controls.Add(textBoxOptionsFilter);
			tabPageOptions.Controls.Add(layout.OptionsFilterLabel);
			tabPageOptions.Controls.Add(layout.LevelCombo);
			tabPageOptions.Controls.Add(labelLevel);
			tabPageOptions.Controls.Add(layout.FormatCombo);
			tabPageOptions.Controls.Add(layout.FormatLabel);
			tabPageOptions.Controls.Add(layout.EncodingLabel);
			tabPageOptions.Controls.Add(layout.EncodingCombo);
			tabPageOptions.Controls.Add(checkBoxExtra);
			tabPageOptions.Controls.Add(layout.OptionsHeadingLabel);
			tabPageOptions.Location = new Point(4, 22);
			tabPageOptions.Name = DxFilterWizardSupport.DecodeString(1471849331, 4, 5);
			tabPageOptions.Size = new Size(652, 242);
			tabPageOptions.TabIndex = 6;
			tabPageOptions.Text = DxFilterWizardSupport.DecodeString(1471849335, 6, 6);
			tabPageOptions.UseVisualStyleBackColor = true;
			textBoxOptionsFilter.Location = new Point(64, 160);
			textBoxOptionsFilter.Multiline = true;
			textBoxOptionsFilter.Name = DxFilterWizardSupport.DecodeString(1471849284, 9, 5);
			textBoxOptionsFilter.ReadOnly = true;
			textBoxOptionsFilter.Size = new Size(441, 62);
			textBoxOptionsFilter.TabIndex = 17;
			layout.OptionsFilterLabel.AutoSize = true;
			layout.OptionsFilterLabel.Location = new Point(17, 160);
			layout.OptionsFilterLabel.Name = DxFilterWizardSupport.DecodeString(1471849304, 24, 4);
			layout.OptionsFilterLabel.Size = new Size(29, 13);
			layout.OptionsFilterLabel.TabIndex = 16;
			layout.OptionsFilterLabel.Text = DxFilterWizardSupport.DecodeString(1471850124, 20, 5);
			layout.LevelCombo.Enabled = false;
			layout.LevelCombo.FormattingEnabled = true;
			layout.LevelCombo.Items.AddRange(new object[] {
				DxFilterWizardSupport.DecodeString(1471849298, 16, 5),
				DxFilterWizardSupport.DecodeString(1471849261, 10, 5),
				DxFilterWizardSupport.DecodeString(1471849271, 25, 3),
				DxFilterWizardSupport.DecodeString(1471849224, 30, 8),
				DxFilterWizardSupport.DecodeString(1471849199, 5, 3) });
			layout.LevelCombo.Location = new Point(433, 117);
			layout.LevelCombo.Name = DxFilterWizardSupport.DecodeString(1471849210, 13, 2);
			layout.LevelCombo.Size = new Size(121, 21);
			layout.LevelCombo.TabIndex = 15;
			layout.LevelCombo.Text = DxFilterWizardSupport.DecodeString(1471849302, 18, 1);
			layout.LevelCombo.SelectedValueChanged += new EventHandler(LevelCombo_SelectedValueChanged);
			labelLevel.AutoSize = true;
			labelLevel.Location = new Point(336, 120);
			labelLevel.Name = DxFilterWizardSupport.DecodeString(1471850018, 5, 7);
			labelLevel.Size = new Size(91, 13);
			labelLevel.TabIndex = 14;
			labelLevel.Text = DxFilterWizardSupport.DecodeString(1471849204, 3, 7);
			layout.FormatCombo.Enabled = false;
			layout.FormatCombo.FormattingEnabled = true;
			layout.FormatCombo.Items.AddRange(new object[] {
				DxFilterWizardSupport.DecodeString(1471849299, 20, 4),
				DxFilterWizardSupport.DecodeString(1471849179, 30, 5),
				DxFilterWizardSupport.DecodeString(1471849132, 10, 7),
				DxFilterWizardSupport.DecodeString(1471849151, 26, 3) });
			layout.FormatCombo.Location = new Point(161, 117);
			layout.FormatCombo.Name = DxFilterWizardSupport.DecodeString(1471850090, 24, 7);
			layout.FormatCombo.Size = new Size(121, 21);
			layout.FormatCombo.TabIndex = 13;
			layout.FormatCombo.Text = DxFilterWizardSupport.DecodeString(1471849297, 4, 6);
			layout.FormatCombo.SelectedValueChanged += new EventHandler(FormatCombo_SelectedValueChanged);
			layout.FormatLabel.AutoSize = true;
			layout.FormatLabel.Location = new Point(84, 120);
			layout.FormatLabel.Name = DxFilterWizardSupport.DecodeString(1471849101, 31, 3);
			layout.FormatLabel.Size = new Size(59, 13);
			layout.FormatLabel.TabIndex = 12;
			layout.FormatLabel.Text = DxFilterWizardSupport.DecodeString(1471849097, 11, 0);
			layout.EncodingLabel.AutoSize = true;
			layout.EncodingLabel.Location = new Point(26, 67);
			layout.EncodingLabel.Name = DxFilterWizardSupport.DecodeString(1471850052, 12, 6);
			layout.EncodingLabel.Size = new Size(129, 13);
			layout.EncodingLabel.TabIndex = 11;
			layout.EncodingLabel.Text = DxFilterWizardSupport.DecodeString(1471849115, 17, 5);
			layout.EncodingCombo.FormattingEnabled = true;
			layout.EncodingCombo.Items.AddRange(new object[] {
				DxFilterWizardSupport.DecodeString(1471849062, 19, 2),
				DxFilterWizardSupport.DecodeString(1471849072, 5, 6),
				DxFilterWizardSupport.DecodeString(1471849024, 28, 5),
				DxFilterWizardSupport.DecodeString(1471849041, 6, 7),
				DxFilterWizardSupport.DecodeString(1471849007, 3, 8) });
			layout.EncodingCombo.Location = new Point(161, 64);
			layout.EncodingCombo.Name = DxFilterWizardSupport.DecodeString(1471849018, 15, 3);
			layout.EncodingCombo.Size = new Size(147, 21);
			layout.EncodingCombo.TabIndex = 10;
			layout.EncodingCombo.Text = DxFilterWizardSupport.DecodeString(1471849063, 13, 3);
			layout.EncodingCombo.SelectedValueChanged += new EventHandler(EncodingCombo_SelectedValueChanged);
			checkBoxExtra.AutoSize = true;
			checkBoxExtra.Enabled = false;
			checkBoxExtra.Location = new Point(401, 63);
			checkBoxExtra.Name = DxFilterWizardSupport.DecodeString(1471849014, 31, 2);
			checkBoxExtra.Size = new Size(144, 17);
			checkBoxExtra.TabIndex = 9;
			checkBoxExtra.Text = DxFilterWizardSupport.DecodeString(1471849399, 22, 0);
			checkBoxExtra.UseVisualStyleBackColor = true;
			checkBoxExtra.Click += new EventHandler(checkBoxExtra_Click);
			layout.OptionsHeadingLabel.AutoSize = true;
			layout.OptionsHeadingLabel.Location = new Point(158, 24);
			layout.OptionsHeadingLabel.Name = DxFilterWizardSupport.DecodeString(1471848969, 7, 6);
			layout.OptionsHeadingLabel.Size = new Size(217, 13);
			layout.OptionsHeadingLabel.TabIndex = 3;
			layout.OptionsHeadingLabel.Text = DxFilterWizardSupport.DecodeString(1471848962, 18, 8);
			layout.OriginPage.Controls.Add(textBoxOriginFilter);
			layout.OriginPage.Controls.Add(layout.OriginFilterLabel);
			layout.OriginPage.Controls.Add(layout.OriginCombo);
			layout.OriginPage.Controls.Add(labelOrigin);
			layout.OriginPage.Controls.Add(layout.OriginIntroBox);
			layout.OriginPage.Location = new Point(4, 22);
			layout.OriginPage.Name = DxFilterWizardSupport.DecodeString(1471850165, 5, 0);
			layout.OriginPage.Size = new Size(652, 242);
			layout.OriginPage.TabIndex = 2;
			layout.OriginPage.Text = DxFilterWizardSupport.DecodeString(1471848930, 8, 2);
			layout.OriginPage.UseVisualStyleBackColor = true;
			textBoxOriginFilter.Location = new Point(115, 130);
			textBoxOriginFilter.Multiline = true;
			textBoxOriginFilter.Name = DxFilterWizardSupport.DecodeString(1471848907, 9, 6);
			textBoxOriginFilter.ReadOnly = true;
			textBoxOriginFilter.Size = new Size(438, 84);
			textBoxOriginFilter.TabIndex = 4;
			layout.OriginFilterLabel.AutoSize = true;
			layout.OriginFilterLabel.Location = new Point(37, 130);
			layout.OriginFilterLabel.Name = DxFilterWizardSupport.DecodeString(1471848907, 25, 3);
			layout.OriginFilterLabel.Size = new Size(29, 13);
			layout.OriginFilterLabel.TabIndex = 3;
			layout.OriginFilterLabel.Text = DxFilterWizardSupport.DecodeString(1471850113, 13, 8);
			layout.OriginCombo.FormattingEnabled = true;
			layout.OriginCombo.Items.AddRange(new object[] {
				DxFilterWizardSupport.DecodeString(1471848902, 10, 5),
				DxFilterWizardSupport.DecodeString(1471848925, 28, 7),
				DxFilterWizardSupport.DecodeString(1471848839, 13, 8),
				DxFilterWizardSupport.DecodeString(1471848811, 28, 3),
				DxFilterWizardSupport.DecodeString(1471848773, 6, 4) });
			layout.OriginCombo.Location = new Point(177, 56);
			layout.OriginCombo.Name = DxFilterWizardSupport.DecodeString(1471849854, 21, 7);
			layout.OriginCombo.Size = new Size(369, 21);
			layout.OriginCombo.TabIndex = 2;
			layout.OriginCombo.Text = DxFilterWizardSupport.DecodeString(1471848896, 6, 3);
			layout.OriginCombo.SelectedValueChanged += new EventHandler(ModeCombo_SelectedValueChanged);
			labelOrigin.AutoSize = true;
			labelOrigin.Location = new Point(37, 59);
			labelOrigin.Name = DxFilterWizardSupport.DecodeString(1471849805, 0, 6);
			labelOrigin.Size = new Size(116, 13);
			labelOrigin.TabIndex = 1;
			labelOrigin.Text = DxFilterWizardSupport.DecodeString(1471848767, 0, 6);
			layout.OriginIntroBox.BorderStyle = BorderStyle.None;
			layout.OriginIntroBox.Location = new Point(54, 22);
			layout.OriginIntroBox.Multiline = true;
			layout.OriginIntroBox.Name = DxFilterWizardSupport.DecodeString(1471849817, 30, 2);
			layout.OriginIntroBox.ReadOnly = true;
			layout.OriginIntroBox.Size = new Size(546, 34);
			layout.OriginIntroBox.TabIndex = 0;
			layout.OriginIntroBox.Text = DxFilterWizardSupport.DecodeString(1471848729, 10, 5);
			tabPageType.Controls.Add(layout.TypeFilterLabel);
			tabPageType.Controls.Add(textBoxTypeFilter);
			tabPageType.Controls.Add(layout.TypeLabel);
			tabPageType.Controls.Add(layout.TypeCombo);
			tabPageType.Controls.Add(layout.TypeIntroBox);
			tabPageType.Location = new Point(4, 22);
			tabPageType.Name = DxFilterWizardSupport.DecodeString(1471850209, 22, 5);
			tabPageType.Padding = new Padding(3);
			tabPageType.Size = new Size(652, 242);
			tabPageType.TabIndex = 1;
			tabPageType.Text = DxFilterWizardSupport.DecodeString(1471850248, 16, 5);
			tabPageType.UseVisualStyleBackColor = true;
			layout.TypeFilterLabel.AutoSize = true;
			layout.TypeFilterLabel.Location = new Point(4, 140);
			layout.TypeFilterLabel.Name = DxFilterWizardSupport.DecodeString(1471850301, 10, 8);
			layout.TypeFilterLabel.Size = new Size(82, 13);
			layout.TypeFilterLabel.TabIndex = 4;
			layout.TypeFilterLabel.Text = DxFilterWizardSupport.DecodeString(1471848627, 15, 1);
			textBoxTypeFilter.Location = new Point(100, 140);
			textBoxTypeFilter.Multiline = true;
			textBoxTypeFilter.Name = DxFilterWizardSupport.DecodeString(1471850223, 5, 7);
			textBoxTypeFilter.ReadOnly = true;
			textBoxTypeFilter.Size = new Size(531, 77);
			textBoxTypeFilter.TabIndex = 3;
			layout.TypeLabel.AutoSize = true;
			layout.TypeLabel.Location = new Point(5, 77);
			layout.TypeLabel.Name = DxFilterWizardSupport.DecodeString(1471850288, 30, 1);
			layout.TypeLabel.Size = new Size(90, 13);
			layout.TypeLabel.TabIndex = 2;
			layout.TypeLabel.Text = DxFilterWizardSupport.DecodeString(1471848599, 2, 8);
			layout.TypeCombo.FormattingEnabled = true;
			layout.TypeCombo.Items.AddRange(new object[] {
				DxFilterWizardSupport.DecodeString(1471848902, 12, 5),
				DxFilterWizardSupport.DecodeString(1471848556, 20, 0),
				DxFilterWizardSupport.DecodeString(1471848569, 26, 3),
				DxFilterWizardSupport.DecodeString(1471848515, 24, 6),
				DxFilterWizardSupport.DecodeString(1471848535, 10, 6),
				DxFilterWizardSupport.DecodeString(1471848486, 1, 7),
				DxFilterWizardSupport.DecodeString(1471848500, 22, 4),
				DxFilterWizardSupport.DecodeString(1471848454, 12, 5),
				DxFilterWizardSupport.DecodeString(1471848467, 29, 4),
				DxFilterWizardSupport.DecodeString(1471852524, 7, 7),
				DxFilterWizardSupport.DecodeString(1471852537, 2, 6),
				DxFilterWizardSupport.DecodeString(1471852529, 14, 2),
				DxFilterWizardSupport.DecodeString(1471852483, 1, 4),
				DxFilterWizardSupport.DecodeString(1471852509, 1, 6),
				DxFilterWizardSupport.DecodeString(1471852460, 21, 3),
				DxFilterWizardSupport.DecodeString(1471852455, 13, 4) });
			layout.TypeCombo.Location = new Point(101, 74);
			layout.TypeCombo.Name = DxFilterWizardSupport.DecodeString(1471850186, 20, 2);
			layout.TypeCombo.Size = new Size(388, 21);
			layout.TypeCombo.TabIndex = 1;
			layout.TypeCombo.Text = DxFilterWizardSupport.DecodeString(1471848896, 10, 3);
			layout.TypeCombo.SelectedValueChanged += new EventHandler(TypeCombo_SelectedValueChanged);
			layout.TypeIntroBox.BorderStyle = BorderStyle.None;
			layout.TypeIntroBox.Location = new Point(113, 31);
			layout.TypeIntroBox.Multiline = true;
			layout.TypeIntroBox.Name = DxFilterWizardSupport.DecodeString(1471850207, 21, 8);
			layout.TypeIntroBox.ReadOnly = true;
			layout.TypeIntroBox.Size = new Size(605, 26);
			layout.TypeIntroBox.TabIndex = 0;
			layout.TypeIntroBox.Text = DxFilterWizardSupport.DecodeString(1471852477, 26, 5);
			layout.AdvancedPage.Controls.Add(layout.AdvancedFilterBox);
			layout.AdvancedPage.Controls.Add(layout.AdvancedFilterLabel);
			layout.AdvancedPage.Controls.Add(checkBoxFlag);
			layout.AdvancedPage.Controls.Add(layout.AdvancedSecondCheck);
			layout.AdvancedPage.Location = new Point(4, 22);
			layout.AdvancedPage.Name = DxFilterWizardSupport.DecodeString(1471850070, 27, 5);
			layout.AdvancedPage.Size = new Size(652, 242);
			layout.AdvancedPage.TabIndex = 4;
			layout.AdvancedPage.Text = DxFilterWizardSupport.DecodeString(1471852354, 8, 8);
			layout.AdvancedPage.UseVisualStyleBackColor = true;
			layout.AdvancedFilterBox.Location = new Point(48, 132);
			layout.AdvancedFilterBox.Multiline = true;
			layout.AdvancedFilterBox.Name = DxFilterWizardSupport.DecodeString(1471852382, 26, 6);
			layout.AdvancedFilterBox.ReadOnly = true;
			layout.AdvancedFilterBox.Size = new Size(503, 68);
			layout.AdvancedFilterBox.TabIndex = 3;
			layout.AdvancedFilterLabel.AutoSize = true;
			layout.AdvancedFilterLabel.Location = new Point(11, 130);
			layout.AdvancedFilterLabel.Name = DxFilterWizardSupport.DecodeString(1471852372, 15, 7);
			layout.AdvancedFilterLabel.Size = new Size(29, 13);
			layout.AdvancedFilterLabel.TabIndex = 2;
			layout.AdvancedFilterLabel.Text = DxFilterWizardSupport.DecodeString(1471850113, 13, 8);
			checkBoxFlag.AutoSize = true;
			checkBoxFlag.Location = new Point(61, 52);
			checkBoxFlag.Name = DxFilterWizardSupport.DecodeString(1471852328, 9, 6);
			checkBoxFlag.Size = new Size(104, 17);
			checkBoxFlag.TabIndex = 1;
			checkBoxFlag.Text = DxFilterWizardSupport.DecodeString(1471852328, 20, 1);
			checkBoxFlag.UseVisualStyleBackColor = true;
			checkBoxFlag.CheckedChanged += new EventHandler(checkBoxFlag_CheckedChanged);
			layout.AdvancedSecondCheck.AutoSize = true;
			layout.AdvancedSecondCheck.Location = new Point(265, 52);
			layout.AdvancedSecondCheck.Name = DxFilterWizardSupport.DecodeString(1471852341, 18, 3);
			layout.AdvancedSecondCheck.Size = new Size(195, 17);
			layout.AdvancedSecondCheck.TabIndex = 0;
			layout.AdvancedSecondCheck.Text = DxFilterWizardSupport.DecodeString(1471852336, 19, 1);
			layout.AdvancedSecondCheck.UseVisualStyleBackColor = true;
			layout.AdvancedSecondCheck.CheckedChanged += new EventHandler(RetryCheck_CheckedChanged);
			layout.FinishPage.Controls.Add(labelStatus);
			layout.FinishPage.Controls.Add(buttonClose);
			layout.FinishPage.Controls.Add(buttonSave);
			layout.FinishPage.Controls.Add(labelName);
			layout.FinishPage.Controls.Add(layout.FilterNameBox);
			layout.FinishPage.Controls.Add(textBoxFilter);
			layout.FinishPage.Controls.Add(labelFilter);
			layout.FinishPage.Location = new Point(4, 22);
			layout.FinishPage.Name = DxFilterWizardSupport.DecodeString(1471849865, 10, 1);
			layout.FinishPage.Size = new Size(652, 242);
			layout.FinishPage.TabIndex = 5;
			layout.FinishPage.Text = DxFilterWizardSupport.DecodeString(1471852270, 21, 0);
			layout.FinishPage.UseVisualStyleBackColor = true;
			labelStatus.AutoSize = true;
			labelStatus.ForeColor = Color.Red;
			labelStatus.Location = new Point(63, 129);
			labelStatus.Name = DxFilterWizardSupport.DecodeString(1471852262, 2, 3);
			labelStatus.Size = new Size(58, 13);
			labelStatus.TabIndex = 6;
			labelStatus.Text = DxFilterWizardSupport.DecodeString(1471852263, 11, 7);
			buttonClose.Location = new Point(375, 191);
			buttonClose.Name = DxFilterWizardSupport.DecodeString(1471852276, 28, 6);
			buttonClose.Size = new Size(75, 23);
			buttonClose.TabIndex = 5;
			buttonClose.Text = DxFilterWizardSupport.DecodeString(1471850192, 8, 2);
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += new EventHandler(buttonClose_Click);
			buttonSave.Location = new Point(203, 191);
			buttonSave.Name = DxFilterWizardSupport.DecodeString(1471852238, 26, 3);
			buttonSave.Size = new Size(75, 23);
			buttonSave.TabIndex = 4;
			buttonSave.Text = DxFilterWizardSupport.DecodeString(1471849873, 30, 2);
			buttonSave.UseVisualStyleBackColor = true;
			buttonSave.Click += new EventHandler(buttonSave_Click);
			labelName.AutoSize = true;
			labelName.Location = new Point(4, 150);
			labelName.Name = DxFilterWizardSupport.DecodeString(1471852237, 26, 5);
			labelName.Size = new Size(60, 13);
			labelName.TabIndex = 3;
			labelName.Text = DxFilterWizardSupport.DecodeString(1471850107, 0, 0);
			layout.FilterNameBox.Location = new Point(66, 147);
			layout.FilterNameBox.Name = DxFilterWizardSupport.DecodeString(1471852229, 21, 6);
			layout.FilterNameBox.Size = new Size(363, 20);
			layout.FilterNameBox.TabIndex = 2;
			textBoxFilter.Location = new Point(66, 23);
			textBoxFilter.Multiline = true;
			textBoxFilter.Name = DxFilterWizardSupport.DecodeString(1471852252, 8, 2);
			textBoxFilter.ReadOnly = true;
			textBoxFilter.Size = new Size(578, 98);
			textBoxFilter.TabIndex = 1;
			labelFilter.AutoSize = true;
			labelFilter.Location = new Point(8, 23);
			labelFilter.Name = DxFilterWizardSupport.DecodeString(1471852248, 31, 1);
			labelFilter.Size = new Size(29, 13);
			labelFilter.TabIndex = 0;
			labelFilter.Text = DxFilterWizardSupport.DecodeString(1471850113, 5, 8);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(660, 268);
			Controls.Add(layout.Tabs);
			Name = DxFilterWizardSupport.DecodeString(1471852246, 21, 2);
			StartPosition = FormStartPosition.CenterParent;
			Text = DxFilterWizardSupport.DecodeString(1471852193, 26, 2);
			Load += new EventHandler(DxFilterWizard_Load);
			layout.Tabs.ResumeLayout(false);
			tabPageIntro.ResumeLayout(false);
			tabPageIntro.PerformLayout();
			tabPageChecks.ResumeLayout(false);
			tabPageChecks.PerformLayout();
			tabPageOptions.ResumeLayout(false);
			tabPageOptions.PerformLayout();
			layout.OriginPage.ResumeLayout(false);
			layout.OriginPage.PerformLayout();
			tabPageType.ResumeLayout(false);
			tabPageType.PerformLayout();
			layout.AdvancedPage.ResumeLayout(false);
			layout.AdvancedPage.PerformLayout();
			layout.FinishPage.ResumeLayout(false);
			layout.FinishPage.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The object manager is stored before the controls are built, so any handler that reads it
		/// finds it set.
		/// </summary>
		public DxFilterWizard(ArcClientObjMgr om) {
			layout.ObjectManager = om;
			InitializeComponent();
		}

		#region BASE EVENTS

		private void DxFilterWizard_Load(object sender, EventArgs e) {
			// The status label is cleared on load, so it shows only the result of the latest
			// check.
			labelStatus.Text = string.Empty;
		}

		/// <summary>
		/// A text that matches no listed type leaves the previous type filter unchanged.
		/// </summary>
		private void TypeCombo_SelectedValueChanged(object sender, EventArgs e) {
			// Text is read instead of SelectedItem, so typed text that equals a list entry is
			// handled the same way as a selected entry.
			string type = layout.TypeCombo.Text;
			if (type == null) {
				return;
			}
			// The first choice clears the type part. AppendFilter then skips it, so it adds
			// nothing to the combined filter.
			if (type == DxFilterWizardSupport.DecodeString(1471848898, 12, 1)) {
				textBoxTypeFilter.Text = string.Empty;
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471848552, 9, 4)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471852213, 15, 5);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471848572, 30, 6)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471852141, 0, 0);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471848513, 28, 4)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471852106, 0, 2);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471848530, 12, 3)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471852067, 20, 2);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471848481, 28, 0)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851894, 6, 2);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471848497, 20, 1)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851650, 10, 5);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471848451, 27, 0)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851616, 11, 5);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471848479, 6, 8)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851587, 15, 0);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471852523, 17, 0)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851561, 4, 8);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471852539, 2, 4)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851548, 1, 1);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471852539, 14, 8)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851516, 23, 5);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471852487, 27, 0)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851478, 4, 3);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471852511, 11, 4)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851445, 1, 4);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471852463, 23, 0)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851375, 27, 2);
			}
			else if (type == DxFilterWizardSupport.DecodeString(1471852451, 1, 0)) {
				textBoxTypeFilter.Text = DxFilterWizardSupport.DecodeString(1471851338, 5, 3);
			}
		}

		/// <summary>
		/// Each later choice joins a fixed prefix with one value from
		/// layout.ObjectManager.Cfg.Info, so this handler depends on the object manager stored by
		/// the constructor.
		/// </summary>
		private void ModeCombo_SelectedValueChanged(object sender, EventArgs e) {
			string mode = layout.OriginCombo.Text;
			if (mode == null) {
				return;
			}
			// The first choice clears the origin part, so no origin clause reaches the combined
			// filter.
			if (mode == DxFilterWizardSupport.DecodeString(1471848900, 20, 7)) {
				textBoxOriginFilter.Text = string.Empty;
			}
			else if (mode == DxFilterWizardSupport.DecodeString(1471848920, 1, 2)) {
				// The origin filters append the operator's own values from the client
				// configuration, so the result depends on those settings.
				textBoxOriginFilter.Text = DxFilterWizardSupport.DecodeString(1471851309, 11, 8) + ResourceBootstrap.GetContinent(layout.ObjectManager.Cfg.Info, 531, 'Ƞ');
			}
			else if (mode == DxFilterWizardSupport.DecodeString(1471848845, 21, 2)) {
				textBoxOriginFilter.Text = DxFilterWizardSupport.DecodeString(1471851316, 8, 2) + layout.ObjectManager.Cfg.Info.Cty;
			}
			else if (mode == DxFilterWizardSupport.DecodeString(1471848813, 0, 5)) {
				textBoxOriginFilter.Text = DxFilterWizardSupport.DecodeString(1471851276, 17, 4) + layout.ObjectManager.Cfg.Info.CqZone;
			}
			else if (mode == DxFilterWizardSupport.DecodeString(1471848773, 31, 4)) {
				textBoxOriginFilter.Text = DxFilterWizardSupport.DecodeString(1471851295, 22, 8) + layout.ObjectManager.Cfg.Info.ItuZone;
			}
		}

		private void ChecksMainCheck_Click(object sender, EventArgs e) {
			// ChecksSubCheck can only be used while ChecksMainCheck is checked.
			layout.ChecksSubCheck.Enabled = layout.ChecksMainCheck.Checked;
			// The filter is rebuilt after Enabled is updated, so unchecking the main box clears
			// the part at once, even while the sub box stays ticked.
			UpdateChecksFilter();
		}

		private void ChecksSubCheck_Click(object sender, EventArgs e) {
			UpdateChecksFilter();
		}

		/// <summary>
		/// The text is cleared first, so unchecking ChecksMainCheck always leaves this part empty.
		/// ChecksSubCheck only matters while ChecksMainCheck is checked. Its ticked state can remain while it
		/// is disabled, but the early return means that state is ignored.
		/// </summary>
		private void UpdateChecksFilter() {
			textBoxChecksFilter.Text = string.Empty;
			if (!layout.ChecksMainCheck.Checked) {
				return;
			}
			if (!layout.ChecksSubCheck.Checked) {
				textBoxChecksFilter.Text = DxFilterWizardSupport.DecodeString(1471851213, 31, 3);
				return;
			}
			// With both boxes ticked, this text takes the place of the single-box text rather than
			// being added to it.
			textBoxChecksFilter.Text = DxFilterWizardSupport.DecodeString(1471851235, 1, 6);
		}

		/// <summary>
		/// Format, level and the extra checkbox take part only for one encoding choice. For any
		/// other choice they are disabled, and UpdateOptionsFilter stops after setting the base
		/// text.
		/// </summary>
		private void EncodingCombo_SelectedValueChanged(object sender, EventArgs e) {
			// Enabled is true only for an exact text match, so the three dependent controls are
			// switched off again as soon as another encoding is chosen.
			bool enabled = layout.EncodingCombo.Text == DxFilterWizardSupport.DecodeString(1471849056, 0, 4);
			checkBoxExtra.Enabled = enabled;
			layout.FormatCombo.Enabled = enabled;
			layout.LevelCombo.Enabled = enabled;
			// The options part is rebuilt right away, so changing the encoding also drops or
			// restores the extra, format and level clauses.
			UpdateOptionsFilter();
		}

		private void FormatCombo_SelectedValueChanged(object sender, EventArgs e) {
			UpdateOptionsFilter();
		}

		private void LevelCombo_SelectedValueChanged(object sender, EventArgs e) {
			UpdateOptionsFilter();
		}

		private void checkBoxExtra_Click(object sender, EventArgs e) {
			UpdateOptionsFilter();
		}

		/// <summary>
		/// The base text depends on the encoding. If the text matches none of the listed choices,
		/// the previous text is left in place.
		/// </summary>
		private void UpdateOptionsFilter() {
			string encoding = layout.EncodingCombo.Text;
			if (encoding != null) {
				if (encoding == DxFilterWizardSupport.DecodeString(1471849063, 28, 3)) {
					textBoxOptionsFilter.Text = string.Empty;
				}
				else if (encoding == DxFilterWizardSupport.DecodeString(1471849079, 28, 1)) {
					textBoxOptionsFilter.Text = DxFilterWizardSupport.DecodeString(1471851229, 31, 3);
				}
				else if (encoding == DxFilterWizardSupport.DecodeString(1471849025, 8, 4)) {
					textBoxOptionsFilter.Text = DxFilterWizardSupport.DecodeString(1471851220, 16, 0);
				}
				else if (encoding == DxFilterWizardSupport.DecodeString(1471849040, 12, 6)) {
					textBoxOptionsFilter.Text = DxFilterWizardSupport.DecodeString(1471851193, 12, 0);
				}
				else if (encoding == DxFilterWizardSupport.DecodeString(1471848997, 4, 2)) {
					textBoxOptionsFilter.Text = DxFilterWizardSupport.DecodeString(1471851143, 30, 7);
				}
			}
			// The extra, format and level clauses are appended only for the one encoding that
			// enables those controls.
			if (layout.EncodingCombo.Text != DxFilterWizardSupport.DecodeString(1471849057, 6, 5)) {
				return;
			}
			// Clauses follow the base text in the order extra, format, level. For example, base B
			// with extra E, format F and an empty level clause gives B E F before the wrapping is
			// added.
			if (checkBoxExtra.Checked) {
				textBoxOptionsFilter.Text += DxFilterWizardSupport.DecodeString(1471851111, 9, 0);
			}
			textBoxOptionsFilter.Text += GetFormatClause();
			textBoxOptionsFilter.Text += GetLevelClause();
			// The wrapping is applied last, so it surrounds the base text together with every
			// clause appended above.
			textBoxOptionsFilter.Text = DxFilterWizardSupport.DecodeString(1471851133, 3, 4) + textBoxOptionsFilter.Text + DxFilterWizardSupport.DecodeString(1471851123, 29, 6);
		}

		/// <summary>
		/// Returns an empty string for no choice or an unlisted one, so nothing is appended in that
		/// case.
		/// </summary>
		private string GetFormatClause() {
			string format = layout.FormatCombo.Text;
			if (format == null) {
				return string.Empty;
			}
			// Each recognised text maps to one fixed clause. The checks run in order and the first
			// match wins.
			if (format == DxFilterWizardSupport.DecodeString(1471849183, 16, 1)) {
				return DxFilterWizardSupport.DecodeString(1471851121, 9, 0);
			}
			if (format == DxFilterWizardSupport.DecodeString(1471849131, 11, 0)) {
				return DxFilterWizardSupport.DecodeString(1471851098, 12, 5);
			}
			if (format == DxFilterWizardSupport.DecodeString(1471849147, 25, 7)) {
				return DxFilterWizardSupport.DecodeString(1471851065, 23, 5);
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns an empty string for no choice or an unlisted one, so nothing is appended in that
		/// case.
		/// </summary>
		private string GetLevelClause() {
			string level = layout.LevelCombo.Text;
			if (level == null) {
				return string.Empty;
			}
			// One level choice returns exactly one clause, so the options part gets at most one
			// level clause per rebuild.
			if (level == DxFilterWizardSupport.DecodeString(1471849260, 9, 4)) {
				return DxFilterWizardSupport.DecodeString(1471851022, 11, 4);
			}
			if (level == DxFilterWizardSupport.DecodeString(1471849270, 18, 2)) {
				return DxFilterWizardSupport.DecodeString(1471851036, 11, 5);
			}
			if (level == DxFilterWizardSupport.DecodeString(1471849217, 2, 1)) {
				return DxFilterWizardSupport.DecodeString(1471850985, 12, 1);
			}
			if (level == DxFilterWizardSupport.DecodeString(1471849195, 14, 7)) {
				return DxFilterWizardSupport.DecodeString(1471850996, 11, 3);
			}
			return string.Empty;
		}

		private void checkBoxFlag_CheckedChanged(object sender, EventArgs e) {
			UpdateAdvancedFilter();
		}

		private void RetryCheck_CheckedChanged(object sender, EventArgs e) {
			UpdateAdvancedFilter();
		}

		/// <summary>
		/// The text is rebuilt from scratch on every change. The separator is inserted only when
		/// both checkboxes are ticked.
		/// </summary>
		private void UpdateAdvancedFilter() {
			layout.AdvancedFilterBox.Text = string.Empty;
			if (checkBoxFlag.Checked) {
				layout.AdvancedFilterBox.Text = DxFilterWizardSupport.DecodeString(1471850958, 3, 8);
			}
			if (layout.AdvancedSecondCheck.Checked) {
				if (layout.AdvancedFilterBox.Text.Length > 0) {
					layout.AdvancedFilterBox.Text = layout.AdvancedFilterBox.Text + DxFilterWizardSupport.DecodeString(1471850973, 0, 3);
				}
				// Flag only gives text A, second box only gives text B, and both give A, the
				// separator, then B. With neither ticked the box stays empty and is skipped when
				// appended.
				layout.AdvancedFilterBox.Text += DxFilterWizardSupport.DecodeString(1471850967, 18, 1);
			}
		}

		private void Tabs_SelectedIndexChanged(object sender, EventArgs e) {
			// Only the last tab builds the combined filter. Index 6 is that tab's position in the
			// order the pages were added (intro 0, checks 1, options 2, origin 3, type 4,
			// advanced 5, finish 6), not its TabIndex property of 5. Reordering the Controls.Add
			// calls changes which tab triggers this.
			if (layout.Tabs.SelectedIndex != 6) {
				return;
			}
			// When both the checks part and the options part are present, each is wrapped and
			// joined, then passed through ReplaceText. When only one is present, it is used as is.
			// When neither is, the filter starts empty.
			if (textBoxChecksFilter.Text.Length > 0 && textBoxOptionsFilter.Text.Length > 0) {
				// Every branch assigns textBoxFilter instead of appending to it, so showing the
				// last page again rebuilds the filter from the current parts rather than doubling
				// them.
				textBoxFilter.Text = DxFilterWizardSupport.DecodeString(1471851129, 7, 0) + textBoxChecksFilter.Text + DxFilterWizardSupport.DecodeString(1471850925, 27, 2) + textBoxOptionsFilter.Text + DxFilterWizardSupport.DecodeString(1471851127, 19, 2);
				textBoxFilter.Text = SpotSendForm.ReplaceText(textBoxFilter.Text, DxFilterWizardSupport.DecodeString(1471850912, 23, 8), string.Empty, 'Ŕ', 298);
			}
			else if (textBoxChecksFilter.Text.Length > 0) {
				textBoxFilter.Text = textBoxChecksFilter.Text;
			}
			else if (textBoxOptionsFilter.Text.Length > 0) {
				textBoxFilter.Text = textBoxOptionsFilter.Text;
			}
			else {
				textBoxFilter.Text = string.Empty;
			}
			// The remaining parts are appended in this fixed order: origin, then advanced, then
			// type. The saved text follows this order.
			AppendFilter(textBoxOriginFilter.Text);
			AppendFilter(layout.AdvancedFilterBox.Text);
			AppendFilter(textBoxTypeFilter.Text);
			// The filter is formatted for spot queries and tried against the spot cache. Save
			// stays disabled until the cache accepts it, so an invalid filter cannot be stored
			// from this tab.
			string filter = UtilsSql.FormatSqlFilter(textBoxFilter.Text, SqlFilterType.Dx);
			// The cache is given the formatted text, but Save stores the unformatted textBoxFilter
			// text. Formatting happens again wherever the stored filter is used.
			if (layout.ObjectManager.Caches.Dx.IsValidFilter(filter)) {
				labelStatus.Text = DxFilterWizardSupport.DecodeString(1471850881, 22, 8);
				buttonSave.Enabled = true;
				return;
			}
			labelStatus.Text = DxFilterWizardSupport.DecodeString(1471850897, 4, 7);
			buttonSave.Enabled = false;
		}

		/// <summary>
		/// Empty parts are skipped. The separator is added only between two non-empty pieces, so
		/// the filter never starts with one. The part must not be null, because Length is read
		/// directly.
		/// </summary>
		private void AppendFilter(string part) {
			if (part.Length <= 0) {
				return;
			}
			if (textBoxFilter.Text.Length > 0) {
				textBoxFilter.Text = textBoxFilter.Text + DxFilterWizardSupport.DecodeString(1471850970, 9, 4);
			}
			textBoxFilter.Text += part;
		}

		/// <summary>
		/// Closes without adding anything to the filter list.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e) {
			Close();
		}

		private void buttonSave_Click(object sender, EventArgs e) {
			// Save sits on the last page, whose selection handler has already set its Enabled
			// state from the filter check, so only the name is still open here.
			if (!ValidateInput()) {
				return;
			}
			// The name is taken from FilterNameBox. It is added to the list together with the
			// combined filter text, and the window then closes.
			DxFilterWizardSupport.GetDxFilters(ResourceBootstrap.GetFilterCfg(layout.ObjectManager.Cfg, '®', 'Ð'), 270, 337).List.Add(new DxFilter(layout.FilterNameBox.Text, textBoxFilter.Text));
			// Existing names are not compared, so saving the same name twice adds two separate
			// entries.
			Close();
		}

		/// <summary>
		/// Only the name is checked here. The filter itself is checked when the last tab is shown.
		/// </summary>
		private bool ValidateInput() {
			// Only an empty name is rejected. A name made only of spaces has a nonzero Length and
			// passes.
			if (layout.FilterNameBox.Text.Length == 0) {
				labelStatus.Text = DxFilterWizardSupport.DecodeString(1471850846, 15, 8);
				return false;
			}
			return true;
		}

		#endregion

		#region SUPPORT EVENTS

		/// <summary>
		/// Runs once, before the first wizard is created, so the resource resolver is registered
		/// ahead of any control setup.
		/// </summary>
		static DxFilterWizard() {
			ResourceBootstrap.RegisterResourceResolver();
		}

		/// <summary>
		/// The key arguments are ignored here and in the other pass-through helpers below.
		/// </summary>
		internal static Assembly LoadExecutingAssembly(short key1, short key2) {
			return Assembly.GetExecutingAssembly();
		}

		internal static void SetControlSize<T0>(T0 control, Size size, short key1, int key2) where T0 : Control {
			control.Size = size;
		}

		/// <summary>
		/// ToArray copies the whole contents of the stream whatever its Position, and the copy does
		/// not change Position.
		/// </summary>
		internal static byte[] ToByteArray<T0>(T0 stream, int key1, char key2) where T0 : MemoryStream {
			return stream.ToArray();
		}

		/// <summary>
		/// Closing a form shown with Show disposes it, while a form shown with ShowDialog is only
		/// hidden.
		/// </summary>
		internal static void CloseForm<T0>(T0 form, char key1, char key2) where T0 : Form {
			form.Close();
		}

		internal static float ParseSingle<T0, T1>(T0 text, T1 provider, char key1, int key2) where T0 : class where T1 : IFormatProvider {
			// The cast assumes text is a string. Conversion failures come from Convert.ToSingle.
			return Convert.ToSingle((string)(object)text, provider);
		}

		internal static void SetTabPageLocation<T0>(T0 page, Point location, short key1, short key2) where T0 : TabPage {
			page.Location = location;
		}

		internal static bool CompareStrings<T0, T1>(T0 left, T1 right, short key1, int key2) where T0 : class where T1 : class {
			// The operation is chosen from (key2 ^ key1) - 65. A result of 0 tests equality, 1
			// tests StartsWith and 2 tests inequality; any other result returns true. For example,
			// key1 = 0 and key2 = 66 give 1, which selects StartsWith.
			switch ((key2 ^ key1) - 65) {
				case 0:
					// Both operands are cast to string, so == compares the text values, not the
					// references.
					return (string)(object)left == (string)(object)right;
				case 1:
					// The one-argument StartsWith compares using the current culture and throws if
					// right is null.
					return ((string)(object)left).StartsWith((string)(object)right);
				case 2:
					return (string)(object)left != (string)(object)right;
				default:
					return true;
			}
		}

		/// <summary>
		/// The name must be a string, since the cast fails for any other reference type. log4net
		/// returns the logger registered under that name.
		/// </summary>
		internal static log4net.ILog GetLogger<T0>(T0 name, char key1, int key2) where T0 : class {
			return log4net.LogManager.GetLogger((string)(object)name);
		}

		/// <summary>
		/// When culture is null, GetObject uses the current UI culture. It returns null when no
		/// resource has that name.
		/// </summary>
		internal static object GetResourceObject<T0, T1, T2>(T0 resources, T2 name, T1 culture, short key1, char key2) where T0 : ResourceManager where T1 : CultureInfo where T2 : class {
			return resources.GetObject((string)(object)name, culture);
		}

		internal static Color GetSystemColor(int key1, char key2) {
			// The colour is chosen from (key2 ^ key1) - 87. For example, key1 = 0 and key2 = 87
			// give 0, which selects Red. Results outside 0 to 13 return the default Color.
			switch ((key2 ^ key1) - 87) {
				case 0:
					return Color.Red;
				case 1:
					return SystemColors.AppWorkspace;
				case 2:
					return SystemColors.ControlLight;
				case 3:
					return SystemColors.Control;
				case 4:
					return SystemColors.ControlDarkDark;
				case 5:
					return SystemColors.ControlLightLight;
				case 6:
					return SystemColors.ControlText;
				case 7:
					return SystemColors.ActiveCaption;
				case 8:
					return SystemColors.GradientActiveCaption;
				case 9:
					return SystemColors.ActiveCaptionText;
				case 10:
					return SystemColors.InactiveCaption;
				case 11:
					return SystemColors.GradientInactiveCaption;
				case 12:
					return SystemColors.InactiveCaptionText;
				case 13:
					return Color.Transparent;
				default:
					return default(Color);
			}
		}

		internal static void SetForeColor<T0>(T0 control, Color color, int key1, short key2) where T0 : Control {
			control.ForeColor = color;
		}

		internal static string GetWindowFilter<T0>(T0 window, char key1, short key2) where T0 : DxWindow {
			return window.Filter;
		}

		internal static void RunHousekeeping<T0, T1>(T0 objMgr, T1 reason, char key1, short key2) where T0 : ArcClientObjMgr where T1 : class {
			objMgr.Housekeeping((string)(object)reason);
		}

		internal static bool IsScrollNeeded<T0>(T0 cache, char key1, char key2) where T0 : DxCache {
			return cache.ScrollNeeded;
		}

		internal static void DisconnectIo<T0>(T0 io, short key1, short key2) where T0 : ArcClientEngine.ArcIo.Io {
			io.Disconnect();
		}

		internal static Process StartProcess<T0, T1>(T0 fileName, T1 arguments, short key1, short key2) where T0 : class where T1 : class {
			// Process.Start returns null when no new process is started, for example when an
			// existing process is reused, so callers must allow for a null result.
			return Process.Start((string)(object)fileName, (string)(object)arguments);
		}

		internal static void SetFilterProperties<T0, T1>(T0 window, T1 value, short key1, short key2) where T0 : DxWindow where T1 : class {
			// The selector (key2 ^ key1) - 28 picks the property: 0 sets FilterName and 1 sets
			// Filter. Any other result changes nothing.
			switch ((key2 ^ key1) - 28) {
				// For example, key1 = 0 and key2 = 28 give 0, which sets FilterName, and key2 = 29
				// gives 1, which sets Filter.
				case 0:
					window.FilterName = (string)(object)value;
					break;
				case 1:
					window.Filter = (string)(object)value;
					break;
			}
		}

		internal static AnnFilters GetAnnFilters<T0>(T0 cfg, int key1, short key2) where T0 : FilterCfg {
			// The as cast gives null rather than throwing when Ann is not an AnnFilters, so
			// callers receive null in that case.
			return cfg.Ann as AnnFilters;
		}

		internal static string GetExceptionMessage<T0>(T0 ex, char key1, int key2) where T0 : Exception {
			return ex.Message;
		}

		internal static void SetActiveAutoHide<T0, T1>(T0 panel, T1 content, char key1, short key2) where T0 : WeifenLuo.WinFormsUI.Docking.DockPanel where T1 : WeifenLuo.WinFormsUI.Docking.IDockContent {
			panel.ActiveAutoHideContent = content;
		}

		internal static void SetTabTextColor<T0>(T0 gradient, Color color, char key1, int key2) where T0 : WeifenLuo.WinFormsUI.Docking.TabGradient {
			gradient.TextColor = color;
		}

		internal static void SetAutoHideSkin<T0, T1>(T1 skin, T0 stripSkin, int key1, char key2) where T0 : WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin where T1 : WeifenLuo.WinFormsUI.Docking.DockPanelSkin {
			skin.AutoHideStripSkin = stripSkin;
		}

		internal static void SetTabGradients<T0, T1>(T0 gradient, T1 tabGradient, short key1, short key2) where T0 : WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient where T1 : WeifenLuo.WinFormsUI.Docking.TabGradient {
			// The selector (key2 ^ key1) - 13 picks the gradient: 0 sets the active tab gradient
			// and 1 the inactive one. Any other result changes nothing.
			switch ((key2 ^ key1) - 13) {
				// For example, key1 = 0 and key2 = 13 give 0, which sets the active tab gradient,
				// and key2 = 14 gives 1, which sets the inactive one.
				case 0:
					gradient.ActiveTabGradient = tabGradient;
					break;
				case 1:
					gradient.InactiveTabGradient = tabGradient;
					break;
			}
		}

		internal static void SetStripSkin<T0, T1>(T0 skin, T1 stripSkin, char key1, int key2) where T0 : WeifenLuo.WinFormsUI.Docking.DockPanelSkin where T1 : WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin {
			// Replaces the strip skin held by the given panel skin. The panel skin keeps a
			// reference to stripSkin, so later changes to stripSkin show through it.
			skin.DockPaneStripSkin = stripSkin;
		}

		internal sealed class TextBoxHolder {
			internal TextBox txtName;
			internal TextBox txtValue;
			internal TextBox txtCode;
			internal ArcClientObjMgr objMgr;
		}

		internal sealed class ButtonHolder {
			internal ArcClientObjMgr objMgr;
			internal System.ComponentModel.IContainer components;
			internal Button btnApply;
			internal Button btnCloseForm;
		}

		#endregion
	}
}
