/*
 * Builds the query editor's layout: a white panel fills the control and holds a rich text box that
 * fills the panel, with the box's text-changed and key-down events wired to the control's
 * handlers.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace SQLiteForensicExplorer.View
{
    public partial class QueryEditorCntrl :UserControl
    {
        #region Controls
        private System.ComponentModel.IContainer components = null;
        public Panel pnlExecuteQuery;
        public RichTextBoxEx txtbxQuery;
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Only disposing from code releases the component container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.pnlExecuteQuery = new Panel();
            this.txtbxQuery = new RichTextBoxEx();
            this.pnlExecuteQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExecuteQuery
            // 
            this.pnlExecuteQuery.BackColor = System.Drawing.Color.White;
            this.pnlExecuteQuery.Controls.Add(this.txtbxQuery);
            this.pnlExecuteQuery.Dock = DockStyle.Fill;
            this.pnlExecuteQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlExecuteQuery.Margin = new Padding(0);
            this.pnlExecuteQuery.Name = "pnlExecuteQuery";
            this.pnlExecuteQuery.Size = new System.Drawing.Size(335, 133);
            this.pnlExecuteQuery.TabIndex = 1;
            // 
            // txtbxQuery
            // 
            this.txtbxQuery.BackgroundStyle.Class = "RichTextBoxBorder";
            this.txtbxQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtbxQuery.Dock = DockStyle.Fill;
            this.txtbxQuery.Location = new System.Drawing.Point(0, 0);
            this.txtbxQuery.Margin = new Padding(0);
            this.txtbxQuery.Name = "txtbxQuery";
            this.txtbxQuery.Size = new System.Drawing.Size(335, 133);
            this.txtbxQuery.TabIndex = 0;
            this.txtbxQuery.TextChanged += new EventHandler(this.txtbxQuery_TextChanged);
            this.txtbxQuery.KeyDown += new KeyEventHandler(this.txtbxQuery_KeyDown);
            // 
            // QueryEditorCntrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlExecuteQuery);
            this.Name = "QueryEditorCntrl";
            this.Size = new System.Drawing.Size(335, 133);
            this.pnlExecuteQuery.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
