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
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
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
            alternatingRowsCellStyle.SelectionBackColor = ConnectDatExtensions.PickColor(756, 687);
            alternatingRowsCellStyle.SelectionForeColor = ClientCty.GetHighlightTextColor(';', 846);
            this.WwvGrid.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WwvGrid.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.WwvGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            defaultCellStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.WwvGrid.DefaultCellStyle = defaultCellStyle;
            this.WwvGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WwvGrid.Location = new System.Drawing.Point(0, 0);
            this.WwvGrid.MultiSelect = false;
            this.WwvGrid.Name = HighlightCtyCfg.DecodeString(typeof(ArcClientConnectDat), 1414816244, 0);
            this.WwvGrid.ReadOnly = true;
            rowHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersCellStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = System.Drawing.Color.White;
            rowHeadersCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            rowHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WwvGrid.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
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
