namespace SQLiteForensicExplorer
{
    partial class SysGridView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpGridView;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvForRows;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.tlpGridView = new System.Windows.Forms.TableLayoutPanel();
            this.dgvForRows = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.tlpGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvForRows)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGridView
            // 
            this.tlpGridView.ColumnCount = 1;
            this.tlpGridView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGridView.Controls.Add(this.dgvForRows, 0, 0);
            this.tlpGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGridView.Location = new System.Drawing.Point(0, 0);
            this.tlpGridView.Margin = new System.Windows.Forms.Padding(0);
            this.tlpGridView.Name = "tlpGridView";
            this.tlpGridView.RowCount = 1;
            this.tlpGridView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGridView.Size = new System.Drawing.Size(515, 420);
            this.tlpGridView.TabIndex = 0;
            // 
            // dgvForRows
            // 
            this.dgvForRows.AllowUserToAddRows = false;
            this.dgvForRows.AllowUserToDeleteRows = false;
            this.dgvForRows.AllowUserToOrderColumns = true;
            this.dgvForRows.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                BackColor = System.Drawing.Color.FromArgb(238, 238, 238),
                SelectionBackColor = System.Drawing.Color.FromArgb(238, 238, 238)
            };
            this.dgvForRows.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvForRows.BackgroundColor = System.Drawing.Color.White;
            this.dgvForRows.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvForRows.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter,
                BackColor = System.Drawing.Color.FromArgb(252, 220, 126),
                Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.Color.FromArgb(252, 220, 126),
                SelectionForeColor = System.Drawing.Color.Black,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dgvForRows.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvForRows.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.SystemColors.Window,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.Color.FromArgb(92, 239, 248),
                SelectionForeColor = System.Drawing.Color.Black,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.dgvForRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvForRows.GridColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.dgvForRows.Location = new System.Drawing.Point(0, 0);
            this.dgvForRows.Margin = new System.Windows.Forms.Padding(0);
            this.dgvForRows.Name = "dgvForRows";
            this.dgvForRows.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.SystemColors.Control,
                Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.Color.FromArgb(197, 239, 248),
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dgvForRows.RowHeadersVisible = false;
            this.dgvForRows.RowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                SelectionBackColor = System.Drawing.Color.FromArgb(197, 239, 248)
            };
            this.dgvForRows.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(197, 239, 248);
            this.dgvForRows.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvForRows.Size = new System.Drawing.Size(515, 420);
            this.dgvForRows.TabIndex = 0;
            this.dgvForRows.UseCustomBackgroundColor = true;
            // 
            // SysGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpGridView);
            this.Name = "SysGridView";
            this.Size = new System.Drawing.Size(515, 420);
            this.tlpGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvForRows)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
