/*
 * A dialog for entering a filter name and a filter expression, which checks both before closing
 * with an OK result. The caller passes an object manager and a filter type to the two-argument
 * constructor. The filter type decides which cache checks the expression, and it is inserted into
 * the window title. On OK, a failed check shows a message in the error label and keeps the dialog
 * open. Callers read FilterName and Filter after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alerts;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcIo;
using ArcClientEngine.CmdProcessing;
using ArcShared.ArcUtils;

namespace ArcClientEngine.ArcForms
{
    public class FilterEditor : Form
    {
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.Label errorLabel;
        private HighlightCtyCfg.DialogControls dialogControls;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here, and only when disposing; base.Dispose
            // runs in both cases.
            if (disposing && (dialogControls.components != null))
            {
                dialogControls.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dialogControls.titleLabel = new System.Windows.Forms.Label();
            this.dialogControls.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.dialogControls.nameTextBox = new System.Windows.Forms.TextBox();
            this.filterLabel = new System.Windows.Forms.Label();
            this.dialogControls.valueTextBox = new System.Windows.Forms.TextBox();
            this.errorLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            this.dialogControls.titleLabel.AutoSize = true;
            this.dialogControls.titleLabel.Location = new System.Drawing.Point(12, 8);
            this.dialogControls.titleLabel.Name = HighlightCtyCfg.DecodeString(typeof(TelnetServerCfg), 1414816243, 7);
            this.dialogControls.titleLabel.Size = new System.Drawing.Size(35, 13);
            this.dialogControls.titleLabel.TabIndex = 0;
            this.dialogControls.titleLabel.Text = ConnectSettings.LookupString(5, '\u0091', 1697222398);
            this.dialogControls.okButton.Location = new System.Drawing.Point(234, 123);
            this.dialogControls.okButton.Name = HighlightCtyCfg.DecodeString(typeof(UserCmdLookup), 1414816432, 6);
            this.dialogControls.okButton.Size = new System.Drawing.Size(75, 23);
            this.dialogControls.okButton.TabIndex = 1;
            this.dialogControls.okButton.Text = WxFilters.DecodeString(4, typeof(CacheResolver), 1134377401);
            this.dialogControls.okButton.UseVisualStyleBackColor = true;
            this.dialogControls.okButton.Click += OkButton_Click;
            this.cancelButton.Location = new System.Drawing.Point(392, 123);
            this.cancelButton.Name = WxFilters.DecodeString(6, typeof(ConnectSettings), 1134377592);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = HighlightCtyCfg.DecodeString(typeof(WwvWindow), 1414816438, 4);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += CancelButton_Click;
            this.dialogControls.nameTextBox.Location = new System.Drawing.Point(53, 7);
            this.dialogControls.nameTextBox.Name = HighlightCtyCfg.DecodeString(typeof(StatesCache), 1414816461, 8);
            this.dialogControls.nameTextBox.Size = new System.Drawing.Size(121, 20);
            this.dialogControls.nameTextBox.TabIndex = 3;
            this.filterLabel.AutoSize = true;
            this.filterLabel.Location = new System.Drawing.Point(12, 43);
            this.filterLabel.Name = UserInfo.DecodeString(null, 650258560, 2, null);
            this.filterLabel.Size = new System.Drawing.Size(29, 13);
            this.filterLabel.TabIndex = 6;
            this.filterLabel.Text = ConnectSettings.LookupString(5, '\u0087', 1697222112);
            this.dialogControls.valueTextBox.Location = new System.Drawing.Point(53, 43);
            this.dialogControls.valueTextBox.Multiline = true;
            this.dialogControls.valueTextBox.Name = HighlightCtyCfg.DecodeString(typeof(MultimediaCfg), 1414815964, 8);
            this.dialogControls.valueTextBox.Size = new System.Drawing.Size(636, 71);
            this.dialogControls.valueTextBox.TabIndex = 7;
            this.errorLabel.AutoSize = true;
            this.errorLabel.ForeColor = ConnectDatExtensions.PickColor(354, 312);
            this.errorLabel.Location = new System.Drawing.Point(194, 9);
            this.errorLabel.Name = HighlightCtyCfg.DecodeString(typeof(MultimediaIo), 1414816251, 3);
            this.errorLabel.Size = new System.Drawing.Size(103, 13);
            this.errorLabel.TabIndex = 8;
            this.errorLabel.Text = HighlightCtyCfg.DecodeString(typeof(HighlightCtyCfg), 1414816470, 4);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(701, 158);
            Controls.Add(this.errorLabel);
            Controls.Add(this.dialogControls.valueTextBox);
            Controls.Add(this.filterLabel);
            Controls.Add(this.dialogControls.nameTextBox);
            Controls.Add(this.cancelButton);
            Controls.Add(this.dialogControls.okButton);
            Controls.Add(this.dialogControls.titleLabel);
            Name = WxFilters.DecodeString(6, typeof(FilterEditorNameToken), 1134377404);
            StartPosition = FormStartPosition.CenterParent;
            Text = WxFilters.DecodeString(0, typeof(ArcConnectsCache), 1134377387);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Reads and writes the name box directly, so the value is whatever the box holds at that
        /// moment, whether or not it has been validated.
        /// </summary>
        public string FilterName
        {
            get
            {
                return dialogControls.nameTextBox.Text;
            }
            set
            {
                dialogControls.nameTextBox.Text = value;
            }
        }

        public string Filter
        {
            get
            {
                return dialogControls.valueTextBox.Text;
            }
            set
            {
                dialogControls.valueTextBox.Text = value;
            }
        }

        public FilterEditor()
        {
            InitializeComponent();
        }

        private ArcObjs.ArcClientObjMgr objMgr;
        private FilterType filterType;

        /// <summary>
        /// Use this constructor whenever OK can be pressed, because IsFilterValid dereferences
        /// objMgr, which the parameterless constructor leaves null.
        /// </summary>
        public FilterEditor(ArcObjs.ArcClientObjMgr om, FilterType type)
            : this()
        {
            this.objMgr = om;
            this.filterType = type;
            // Clears the designer text so that no error shows until a check fails.
            this.errorLabel.Text = string.Empty;
            this.Text = Utilities.InsertFilterKind(this.filterType, this.Text);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // DialogResult is left unset, so ShowDialog reports Cancel.
            Close();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!ValidateInput())
            {
                return;
            }
            // Setting the result before Close lets callers tell an accepted edit from a cancelled
            // one.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private bool ValidateInput()
        {
            // An empty name is rejected first, so the expression is checked only once a name
            // exists.
            if (dialogControls.nameTextBox.Text.Length == 0)
            {
                this.errorLabel.Text = WxFilters.DecodeString(3, typeof(LayoutHelper), 1134377362);
                return false;
            }
            if (!IsFilterValid())
            {
                this.errorLabel.Text = HighlightCtyCfg.DecodeString(typeof(DxEmailCfg), 1414816508, 4);
                return false;
            }
            return true;
        }

        private bool IsFilterValid()
        {
            // The raw text is first converted by FormatSqlFilter for the chosen SQL filter kind.
            // The result is then passed to that cache's IsValidFilter. Any filter type without a
            // case returns false.
            string rowFilter;
            switch (this.filterType)
            {
                case FilterType.Direct:
                    rowFilter = UtilsSql.FormatSqlFilter(dialogControls.valueTextBox.Text, SqlFilterType.DX);
                    return this.objMgr.Caches.Dx.IsValidFilter(rowFilter);

                case FilterType.Annotation:
                    rowFilter = UtilsSql.FormatSqlFilter(dialogControls.valueTextBox.Text, SqlFilterType.ANNOUNCE);
                    return this.objMgr.Caches.Ann.IsValidFilter(rowFilter);

                case FilterType.Wildcard:
                    rowFilter = UtilsSql.FormatSqlFilter(dialogControls.valueTextBox.Text, SqlFilterType.ANNOUNCE);
                    return this.objMgr.Caches.Wx.IsValidFilter(rowFilter);
            }
            return false;
        }
    }
}
