namespace SQLiteForensicExplorer
{
    partial class SysTreeView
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
            this.pnlExpandable = new DevComponents.DotNetBar.ExpandablePanel();
            this.TreeOfNodes = new DevComponents.AdvTree.AdvTree();
            this.btnAdd = new System.Windows.Forms.Button();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.pnlExpandable.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExpandable
            // 
            this.pnlExpandable.BackColor = System.Drawing.Color.White;
            this.pnlExpandable.Controls.Add(this.TreeOfNodes);
            this.pnlExpandable.Controls.Add(this.btnAdd);
            this.pnlExpandable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpandable.HideControlsWhenCollapsed = true;
            this.pnlExpandable.Location = new System.Drawing.Point(0, 0);
            this.pnlExpandable.Name = "pnlExpandable";
            this.pnlExpandable.Size = new System.Drawing.Size(250, 400);
            this.pnlExpandable.TabIndex = 0;
            this.pnlExpandable.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.pnlExpandable.TitleText = "Case";
            // 
            // TreeOfNodes
            // 
            this.TreeOfNodes.BackColor = System.Drawing.Color.White;
            this.TreeOfNodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeOfNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeOfNodes.Location = new System.Drawing.Point(0, 54);
            this.TreeOfNodes.Name = "TreeOfNodes";
            this.TreeOfNodes.Size = new System.Drawing.Size(250, 346);
            this.TreeOfNodes.TabIndex = 1;
            this.TreeOfNodes.NodeClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeOfNodes_NodeClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAdd.Enabled = false;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(0, 26);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(250, 28);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add File";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // elementStyle2
            // 
            this.elementStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            // 
            // SysTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlExpandable);
            this.Name = "SysTreeView";
            this.Size = new System.Drawing.Size(250, 400);
            this.pnlExpandable.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal DevComponents.DotNetBar.ExpandablePanel pnlExpandable;
        internal DevComponents.AdvTree.AdvTree TreeOfNodes;
        internal System.Windows.Forms.Button btnAdd;
        internal DevComponents.DotNetBar.ElementStyle elementStyle2;
    }
}
