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
            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            this.filterGrid = new System.Windows.Forms.DataGridView();
            this.filterPicOKButton = new System.Windows.Forms.Button();
            this.hintLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // filterGrid
            // 
            alternatingRowsCellStyle.SelectionBackColor = System.Drawing.Color.Beige;
            alternatingRowsCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.filterGrid.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            filterGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = System.Drawing.Color.White;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.Color.Beige;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.filterGrid.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.Cyan;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.Beige;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            filterGrid.DefaultCellStyle = defaultCellStyle;
            filterGrid.Location = new System.Drawing.Point(0, 0);
            filterGrid.Name = "filterGrid";
            filterGrid.ReadOnly = true;
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = System.Drawing.Color.White;
            rowHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = System.Drawing.Color.Beige;
            rowHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.filterGrid.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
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
