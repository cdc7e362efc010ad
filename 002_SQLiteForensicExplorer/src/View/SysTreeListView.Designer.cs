namespace SQLiteForensicExplorer.View
{
    partial class SysTreeListView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.advTreeListView = new DevComponents.AdvTree.AdvTree();
            this.nodeRoot = new DevComponents.AdvTree.Node();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyleOfRow1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyleOfRow2 = new DevComponents.DotNetBar.ElementStyle();
            this.SuspendLayout();
            // 
            // advTreeListView
            // 
            this.advTreeListView.BackColor = System.Drawing.Color.White;
            this.advTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.advTreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeListView.Location = new System.Drawing.Point(0, 0);
            this.advTreeListView.Name = "advTreeListView";
            this.advTreeListView.Nodes.Add(this.nodeRoot);
            this.advTreeListView.Size = new System.Drawing.Size(600, 300);
            this.advTreeListView.TabIndex = 0;
            this.advTreeListView.NodeClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.advTreeListView_NodeClick);
            this.advTreeListView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.advTreeListView_AfterCheck);
            // 
            // nodeRoot
            // 
            this.nodeRoot.Name = "nodeRoot";
            this.nodeRoot.Visible = false;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            // 
            // elementStyleOfRow1
            // 
            this.elementStyleOfRow1.BackColor = System.Drawing.Color.White;
            this.elementStyleOfRow1.Font = new System.Drawing.Font("Segoe UI", 9F);
            // 
            // elementStyleOfRow2
            // 
            this.elementStyleOfRow2.BackColor = System.Drawing.ColorTranslator.FromHtml("#eeeeee");
            this.elementStyleOfRow2.Font = new System.Drawing.Font("Segoe UI", 9F);
            // 
            // SysTreeListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.advTreeListView);
            this.Name = "SysTreeListView";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);

        }

        #endregion

        internal DevComponents.AdvTree.AdvTree advTreeListView;
        private DevComponents.AdvTree.Node nodeRoot;
        internal DevComponents.DotNetBar.ElementStyle elementStyle1;
        internal DevComponents.DotNetBar.ElementStyle elementStyleOfRow1;
        internal DevComponents.DotNetBar.ElementStyle elementStyleOfRow2;
    }
}
