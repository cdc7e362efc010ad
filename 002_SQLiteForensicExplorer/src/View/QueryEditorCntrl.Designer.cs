using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Presenter;
using System.Drawing;
using System.Text.RegularExpressions;
namespace SQLiteForensicExplorer.View
{
    public partial class QueryEditorCntrl :UserControl
    {
        #region Attributes
      
        private Manager m_objManager;
        private Navigator m_objNavigator;
        #endregion
        #region Constructor
        public QueryEditorCntrl()
        {
            #region Singliton Class Object
            this.m_objManager = Manager.Instance;
            #endregion
            InitializeComponent();
        }
        public QueryEditorCntrl(Manager p_objManager, Navigator p_objNavigator)
            {
                this.m_objManager = p_objManager;
                this.m_objNavigator = p_objNavigator;
                InitializeComponent();
        }
        #endregion
        #region Control Event

        #region Text Changed Event
        private void txtbxQuery_TextChanged(object sender, EventArgs e)
        {
            string strPattern = string.Empty;
            switch (this.txtbxQuery.Text)
            {
                case "select":
                    strPattern = System.Text.RegularExpressions.Regex.Escape("select");  // regex pattern
                    foreach (Match m in Regex.Matches(this.txtbxQuery.Text, strPattern))
                    {
                        txtbxQuery.Select(m.Index, strPattern.Length);
                        txtbxQuery.SelectionColor = Color.Blue;
                        // reset the selection point so that typing continues with the correct font and color
                        txtbxQuery.Select(txtbxQuery.TextLength, 0);
                        txtbxQuery.SelectionColor = this.txtbxQuery.ForeColor;
                    }
                    break;
                case "from":
                    strPattern = System.Text.RegularExpressions.Regex.Escape("from");  // regex pattern
                    foreach (Match m in Regex.Matches(this.txtbxQuery.Text, strPattern))
                    {
                        txtbxQuery.Select(m.Index, strPattern.Length);
                        txtbxQuery.SelectionColor = Color.Blue;
                        // reset the selection point so that typing continues with the correct font and color
                        txtbxQuery.Select(txtbxQuery.TextLength, 0);
                        txtbxQuery.SelectionColor = this.txtbxQuery.ForeColor;
                    }
                    break;
                case "where":
                    strPattern = System.Text.RegularExpressions.Regex.Escape("where");  // regex pattern
                    foreach (Match m in Regex.Matches(this.txtbxQuery.Text, strPattern))
                    {
                        txtbxQuery.Select(m.Index, strPattern.Length);
                        txtbxQuery.SelectionColor = Color.Blue;
                        // reset the selection point so that typing continues with the correct font and color
                        txtbxQuery.Select(txtbxQuery.TextLength, 0);
                        txtbxQuery.SelectionColor = this.txtbxQuery.ForeColor;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Key Down Event
        private void txtbxQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && this.txtbxQuery.Text != string.Empty )
            {
                this.m_objManager.ExecuteQueryOnKeyPressEvent();
            }
        }
        #endregion

        #region Key Press Event
        private void txtbxQuery_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.m_objManager.ExecuteQueryOnKeyPressEvent();
            }
        }
        #endregion
        #region Preview Key Down Event
        private void txtbxQuery_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_objManager.ExecuteQueryOnKeyPressEvent();
            }
        }
        #endregion
        #endregion
    }
}
