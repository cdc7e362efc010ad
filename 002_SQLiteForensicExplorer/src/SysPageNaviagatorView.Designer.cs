namespace SQLiteForensicExplorer
{
    partial class SysPageNaviagatorView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpForPageNavigator = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLastbtn = new System.Windows.Forms.Panel();
            this.btnLast = new DevComponents.DotNetBar.ButtonX();
            this.pnlFirst = new System.Windows.Forms.Panel();
            this.btnFirst = new DevComponents.DotNetBar.ButtonX();
            this.pnlPrevious = new System.Windows.Forms.Panel();
            this.btnPrevious = new DevComponents.DotNetBar.ButtonX();
            this.pnlOnebtn = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_TotalPages = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtCurrentPageNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSlash = new DevComponents.DotNetBar.LabelX();
            this.pnlNext = new System.Windows.Forms.Panel();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.tlpForPageNavigator.SuspendLayout();
            this.pnlLastbtn.SuspendLayout();
            this.pnlFirst.SuspendLayout();
            this.pnlPrevious.SuspendLayout();
            this.pnlOnebtn.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlNext.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForPageNavigator
            // 
            this.tlpForPageNavigator.BackColor = System.Drawing.Color.White;
            this.tlpForPageNavigator.ColumnCount = 5;
            this.tlpForPageNavigator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForPageNavigator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForPageNavigator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tlpForPageNavigator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForPageNavigator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tlpForPageNavigator.Controls.Add(this.pnlLastbtn, 4, 0);
            this.tlpForPageNavigator.Controls.Add(this.pnlFirst, 0, 0);
            this.tlpForPageNavigator.Controls.Add(this.pnlPrevious, 1, 0);
            this.tlpForPageNavigator.Controls.Add(this.pnlOnebtn, 2, 0);
            this.tlpForPageNavigator.Controls.Add(this.pnlNext, 3, 0);
            this.tlpForPageNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForPageNavigator.Location = new System.Drawing.Point(0, 0);
            this.tlpForPageNavigator.Margin = new System.Windows.Forms.Padding(0);
            this.tlpForPageNavigator.Name = "tlpForPageNavigator";
            this.tlpForPageNavigator.RowCount = 1;
            this.tlpForPageNavigator.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForPageNavigator.Size = new System.Drawing.Size(339, 29);
            this.tlpForPageNavigator.TabIndex = 0;
            // 
            // pnlLastbtn
            // 
            this.pnlLastbtn.Controls.Add(this.btnLast);
            this.pnlLastbtn.Location = new System.Drawing.Point(291, 2);
            this.pnlLastbtn.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLastbtn.Name = "pnlLastbtn";
            this.pnlLastbtn.Size = new System.Drawing.Size(46, 25);
            this.pnlLastbtn.TabIndex = 8;
            // 
            // btnLast
            // 
            this.btnLast.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLast.BackColor = System.Drawing.Color.Transparent;
            this.btnLast.BackgroundImage = global::SQLiteForensicExplorer.Properties.Resources.NAVIGATOR_BTN_BACK_WHITE;
            this.btnLast.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLast.FocusCuesEnabled = false;
            this.btnLast.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.Image = global::SQLiteForensicExplorer.Properties.Resources.LAST_PAGE_NAVIGATE;
            this.btnLast.Location = new System.Drawing.Point(0, 0);
            this.btnLast.Margin = new System.Windows.Forms.Padding(0);
            this.btnLast.Name = "btnLast";
            this.btnLast.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnLast.Size = new System.Drawing.Size(46, 25);
            this.btnLast.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLast.TabIndex = 10;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // pnlFirst
            // 
            this.pnlFirst.Controls.Add(this.btnFirst);
            this.pnlFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFirst.Location = new System.Drawing.Point(2, 2);
            this.pnlFirst.Margin = new System.Windows.Forms.Padding(2);
            this.pnlFirst.Name = "pnlFirst";
            this.pnlFirst.Size = new System.Drawing.Size(46, 25);
            this.pnlFirst.TabIndex = 0;
            // 
            // btnFirst
            // 
            this.btnFirst.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFirst.BackgroundImage = global::SQLiteForensicExplorer.Properties.Resources.NAVIGATOR_BTN_BACK_WHITE;
            this.btnFirst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFirst.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFirst.FocusCuesEnabled = false;
            this.btnFirst.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.Image = global::SQLiteForensicExplorer.Properties.Resources.FIRST_PAGE_NAVIGATE;
            this.btnFirst.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnFirst.Location = new System.Drawing.Point(0, 0);
            this.btnFirst.Margin = new System.Windows.Forms.Padding(0);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnFirst.Size = new System.Drawing.Size(46, 25);
            this.btnFirst.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFirst.TabIndex = 0;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // pnlPrevious
            // 
            this.pnlPrevious.Controls.Add(this.btnPrevious);
            this.pnlPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrevious.Location = new System.Drawing.Point(52, 2);
            this.pnlPrevious.Margin = new System.Windows.Forms.Padding(2);
            this.pnlPrevious.Name = "pnlPrevious";
            this.pnlPrevious.Size = new System.Drawing.Size(46, 25);
            this.pnlPrevious.TabIndex = 1;
            // 
            // btnPrevious
            // 
            this.btnPrevious.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrevious.BackgroundImage = global::SQLiteForensicExplorer.Properties.Resources.NAVIGATOR_BTN_BACK_WHITE;
            this.btnPrevious.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrevious.FocusCuesEnabled = false;
            this.btnPrevious.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.Image = global::SQLiteForensicExplorer.Properties.Resources.PREVIOUS_PAGE_NAVIGATE;
            this.btnPrevious.Location = new System.Drawing.Point(0, 0);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnPrevious.Size = new System.Drawing.Size(46, 25);
            this.btnPrevious.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // pnlOnebtn
            // 
            this.pnlOnebtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlOnebtn.Controls.Add(this.tableLayoutPanel1);
            this.pnlOnebtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOnebtn.Location = new System.Drawing.Point(102, 2);
            this.pnlOnebtn.Margin = new System.Windows.Forms.Padding(2);
            this.pnlOnebtn.Name = "pnlOnebtn";
            this.pnlOnebtn.Size = new System.Drawing.Size(135, 25);
            this.pnlOnebtn.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_TotalPages, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSlash, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(135, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_TotalPages
            // 
            this.lbl_TotalPages.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TotalPages.BackgroundStyle.BorderBottomWidth = 1;
            this.lbl_TotalPages.BackgroundStyle.BorderColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(6));
            this.lbl_TotalPages.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_TotalPages.Enabled = false;
            this.lbl_TotalPages.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TotalPages.Location = new System.Drawing.Point(85, 3);
            this.lbl_TotalPages.Name = "lbl_TotalPages";
            this.lbl_TotalPages.Size = new System.Drawing.Size(47, 19);
            this.lbl_TotalPages.TabIndex = 9;
            this.lbl_TotalPages.Text = "0";
            this.lbl_TotalPages.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCurrentPageNo);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(66, 25);
            this.panel1.TabIndex = 7;
            // 
            // txtCurrentPageNo
            // 
            this.txtCurrentPageNo.BackColor = System.Drawing.Color.White;
            this.txtCurrentPageNo.Border.Class = "TextBoxBorder";
            this.txtCurrentPageNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCurrentPageNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCurrentPageNo.Enabled = false;
            this.txtCurrentPageNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentPageNo.ForeColor = System.Drawing.Color.Black;
            this.txtCurrentPageNo.Location = new System.Drawing.Point(0, 0);
            this.txtCurrentPageNo.Margin = new System.Windows.Forms.Padding(1);
            this.txtCurrentPageNo.Name = "txtCurrentPageNo";
            this.txtCurrentPageNo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCurrentPageNo.Size = new System.Drawing.Size(66, 25);
            this.txtCurrentPageNo.TabIndex = 4;
            this.txtCurrentPageNo.Text = "0";
            this.txtCurrentPageNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrentPageNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPageNo_KeyDown);
            // 
            // lblSlash
            // 
            this.lblSlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSlash.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlash.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.lblSlash.Location = new System.Drawing.Point(69, 3);
            this.lblSlash.Name = "lblSlash";
            this.lblSlash.Size = new System.Drawing.Size(10, 19);
            this.lblSlash.TabIndex = 8;
            this.lblSlash.Text = "/";
            this.lblSlash.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // pnlNext
            // 
            this.pnlNext.Controls.Add(this.btnNext);
            this.pnlNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNext.Location = new System.Drawing.Point(241, 2);
            this.pnlNext.Margin = new System.Windows.Forms.Padding(2);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new System.Drawing.Size(46, 25);
            this.pnlNext.TabIndex = 7;
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.FocusCuesEnabled = false;
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = global::SQLiteForensicExplorer.Properties.Resources.NEXT_PAGE_NAVIGETE;
            this.btnNext.Location = new System.Drawing.Point(0, 0);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnNext.Size = new System.Drawing.Size(46, 25);
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNext.TabIndex = 0;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // SysPageNaviagatorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpForPageNavigator);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SysPageNaviagatorView";
            this.Size = new System.Drawing.Size(339, 29);
            this.Load += new System.EventHandler(this.SysPageNaviagatorView_Load);
            this.tlpForPageNavigator.ResumeLayout(false);
            this.pnlLastbtn.ResumeLayout(false);
            this.pnlFirst.ResumeLayout(false);
            this.pnlPrevious.ResumeLayout(false);
            this.pnlOnebtn.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlNext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpForPageNavigator;
        private System.Windows.Forms.Panel pnlFirst;
        private DevComponents.DotNetBar.ButtonX btnFirst;
        private System.Windows.Forms.Panel pnlPrevious;
        private System.Windows.Forms.Panel pnlOnebtn;
        private System.Windows.Forms.Panel pnlNext;
        private System.Windows.Forms.Panel pnlLastbtn;
        private DevComponents.DotNetBar.ButtonX btnLast;
        public DevComponents.DotNetBar.ButtonX btnPrevious;
        public DevComponents.DotNetBar.ButtonX btnNext;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.LabelX lbl_TotalPages;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCurrentPageNo;
        private DevComponents.DotNetBar.LabelX lblSlash;
    }
}
