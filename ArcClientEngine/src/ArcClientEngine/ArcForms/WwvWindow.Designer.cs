using Alerts;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcObjs;
using ArcShared.ArcUtils;
using ArcShared.DgvUtils;
using ArcShared.DgvUtils.DgvFilter;
using ArcShared.DgvUtils.DgvFilter.Implementations;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace ArcClientEngine.ArcForms
{
    public partial class WwvWindow : DockContent
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.DataGridView WwvGrid;
        private System.Windows.Forms.BindingSource BindingSource;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dgvCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvCellStyle5 = new DataGridViewCellStyle();
            this.WwvGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.WwvGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // WwvGrid
            // 
            this.WwvGrid.AllowUserToAddRows = false;
            this.WwvGrid.AllowUserToDeleteRows = false;
            this.WwvGrid.AllowUserToOrderColumns = true;
            this.WwvGrid.AllowUserToResizeRows = false;
            dgvCellStyle5.SelectionBackColor = ConnectDatExtensions.PickColor(756, 687);
            dgvCellStyle5.SelectionForeColor = ClientCty.GetHighlightTextColor(';', 846);
            this.WwvGrid.AlternatingRowsDefaultCellStyle = dgvCellStyle5;
            dgvCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgvCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dgvCellStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dgvCellStyle10.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dgvCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dgvCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WwvGrid.ColumnHeadersDefaultCellStyle = dgvCellStyle10;
            this.WwvGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgvCellStyle3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvCellStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dgvCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dgvCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dgvCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.WwvGrid.DefaultCellStyle = dgvCellStyle3;
            this.WwvGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WwvGrid.Location = new System.Drawing.Point(0, 0);
            this.WwvGrid.MultiSelect = false;
            this.WwvGrid.Name = HighlightCtyCfg.DecodeString(typeof(ArcClientConnectDat), 1414816244, 0);
            this.WwvGrid.ReadOnly = true;
            dgvCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgvCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dgvCellStyle4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dgvCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dgvCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dgvCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WwvGrid.RowHeadersDefaultCellStyle = dgvCellStyle4;
            this.WwvGrid.RowTemplate.Height = 24;
            this.WwvGrid.Size = new System.Drawing.Size(634, 273);
            this.WwvGrid.TabIndex = 2;
            this.WwvGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(WwvGrid_CellContentClick);
            this.WwvGrid.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(WwvGrid_CellContentDoubleClick);
            this.WwvGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(WwvGrid_CellFormatting);
            this.WwvGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(HandleDataError);
            // 
            // DgvMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 273);
            this.Controls.Add(this.WwvGrid);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DgvMgr";
            this.Text = "DgvMgr";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(WwvWindowFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.WwvGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
