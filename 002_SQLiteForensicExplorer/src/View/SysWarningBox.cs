using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Message box of the application: a message with OK, or OK and Cancel when the user has to accept.
    /// </summary>
    public partial class SysWarningBox : Form
    {
        #region Constructor
        /// <summary>
        /// Message with the OK button only.
        /// </summary>
        public SysWarningBox()
            : this(false)
        {
        }

        /// <summary>
        /// Message with OK, and with Cancel too when the user has to accept.
        /// </summary>
        /// <param name="acceptButton">true: OK and Cancel; false: OK only</param>
        public SysWarningBox(bool acceptButton)
        {
            InitializeComponent();
            try
            {
                btnCancel.Visible = acceptButton;
                this.CancelButton = acceptButton ? btnCancel : btnOK;
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysWarningBox", "SysWarningBox", ex);
            }
        }
        #endregion
    }
}
