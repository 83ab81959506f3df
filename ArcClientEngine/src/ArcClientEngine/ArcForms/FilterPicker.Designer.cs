using System.Windows.Forms;

namespace ArcClientEngine.ArcForms
{
    partial class FilterPicker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DataGridViewCellStyle typeFilterGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle filterLabelGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle filterCwOpGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle filterPatternGridViewCellStyle = new DataGridViewCellStyle();
            this.filterGrid = new System.Windows.Forms.DataGridView();
            this.filterPicOKButton = new System.Windows.Forms.Button();
            this.hintLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // filterGrid
            // 
            typeFilterGridViewCellStyle.SelectionBackColor = System.Drawing.Color.Beige;
            typeFilterGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.filterGrid.AlternatingRowsDefaultCellStyle = typeFilterGridViewCellStyle;
            filterGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            filterLabelGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            filterLabelGridViewCellStyle.BackColor = System.Drawing.Color.White;
            filterLabelGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            filterLabelGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            filterLabelGridViewCellStyle.SelectionBackColor = System.Drawing.Color.Beige;
            filterLabelGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            filterLabelGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.filterGrid.ColumnHeadersDefaultCellStyle = filterLabelGridViewCellStyle;
            filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            filterCwOpGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            filterCwOpGridViewCellStyle.BackColor = System.Drawing.Color.Cyan;
            filterCwOpGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            filterCwOpGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            filterCwOpGridViewCellStyle.SelectionBackColor = System.Drawing.Color.Beige;
            filterCwOpGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            filterCwOpGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            filterGrid.DefaultCellStyle = filterCwOpGridViewCellStyle;
            filterGrid.Location = new System.Drawing.Point(0, 0);
            filterGrid.Name = "filterGrid";
            filterGrid.ReadOnly = true;
            filterPatternGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            filterPatternGridViewCellStyle.BackColor = System.Drawing.Color.White;
            filterPatternGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            filterPatternGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            filterPatternGridViewCellStyle.SelectionBackColor = System.Drawing.Color.Beige;
            filterPatternGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            filterPatternGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.filterGrid.RowHeadersDefaultCellStyle = filterPatternGridViewCellStyle;
            filterGrid.Size = new System.Drawing.Size(687, 198);
            filterGrid.TabIndex = 0;
            filterGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.filterGrid_CellMouseClick);
            // 
            // filterPicOKButton
            // 
            filterPicOKButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            filterPicOKButton.Location = new System.Drawing.Point(612, 204);
            filterPicOKButton.Name = "filterPicOKButton";
            filterPicOKButton.Size = new System.Drawing.Size(75, 23);
            filterPicOKButton.TabIndex = 1;
            filterPicOKButton.Text = "OK";
            filterPicOKButton.UseVisualStyleBackColor = true;
            filterPicOKButton.Click += new System.EventHandler(this.filterPicOKButton_Click);
            // 
            // hintLabel
            // 
            hintLabel.AutoSize = true;
            hintLabel.Location = new System.Drawing.Point(12, 209);
            hintLabel.Name = "hintLabel";
            hintLabel.Size = new System.Drawing.Size(278, 13);
            hintLabel.TabIndex = 2;
            hintLabel.Text = "Double click on a row to load a filter above.";
            // 
            // FilterPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 233);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.filterPicOKButton);
            this.Controls.Add(this.filterGrid);
            this.Name = "FilterPicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Filter";
            ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView filterGrid;
        private System.Windows.Forms.Button filterPicOKButton;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.BindingSource filterBindingSource;
    }
}
