/*
 * Forwards clicks of the previous and next page buttons to whatever code subscribed to the two
 * navigation events, so the host, not this control, decides which page to show. An exception
 * thrown by a subscriber is logged instead of escaping the click handler.
 */
using System;
using System.Windows.Forms;
using SQLiteForensicExplorer.Common;

namespace HexViewer
{
    /// <summary>
    /// Hex view of a page with its properties and previous/next page buttons
    /// </summary>
    public partial class HexView : UserControl
    {
        #region Events

        // Protocol for Backward Navigation Event
        public delegate void PreviousButtonClicked();
        /// <summary>
        /// The event carries no arguments, so the subscriber must track the current page itself.
        /// </summary>
        public event PreviousButtonClicked OnPreviousButtonClicked;

        // Protocol for Forward Navigation Event
        public delegate void NextButtonClicked();
        public event NextButtonClicked OnNextButtonClicked;

        #endregion Events

        #region Constructors

        public HexView()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Navigator Events

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // With no subscriber the click does nothing, and the null check keeps the raise
                // from throwing NullReferenceException.
                if (OnPreviousButtonClicked != null)
                {
                    OnPreviousButtonClicked();
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside a subscriber end here and are logged rather than
                // reaching the WinForms message loop.
                LogClass.Instance.LogError("HexView", "btnPrevious_Click", ex);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnNextButtonClicked != null)
                {
                    OnNextButtonClicked();
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("HexView", "btnNext_Click", ex);
            }
        }

        #endregion Navigator Events
    }
}
