/*
 * Provides a page navigator strip of first, previous, page-number, next and last controls that
 * turns clicks and typed page numbers into events for its owner to handle. InitializeCommonObjects
 * must be called first: it stores the shared view DTO and subscribes to the manager, and the Next,
 * Previous and count-update paths read that DTO. The manager pushes the current page number back
 * through its count event, while the total is read from the DTO at that moment. Every handler
 * catches and logs its exceptions, so a failure leaves the strip unchanged instead of throwing
 * into the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQLiteForensicExplorer
{
    public partial class SysPageNaviagatorView : UserControl
    {
        #region Events

        // Protocol for Page Navigation Event
        public delegate void LoadFirstPageView(int p_objPageView);
        /// <summary>
        /// Carries an int that can be either a PageStates value cast to int (First, Last) or a raw
        /// page number typed by the user, so handlers have to tell the two apart.
        /// </summary>
        public event LoadFirstPageView OnLoadFirstPageView;

        // Protocol for Forward Navigation Event
        public delegate void LoadNextView(PageNextInfo p_objNextView);
        /// <summary>
        /// Raised by Next with the node type of the tree's current node, and only while the hex tab
        /// is selected.
        /// </summary>
        public event LoadNextView OnLoadNextView;

        // Protocol for Backward Navigation Event
        public delegate void LoadPrevView(PageNextInfo p_objPrevView);
        /// <summary>
        /// Raised by Previous with the current node type, and only while the hex tab is selected.
        /// </summary>
        public event LoadPrevView OnLoadPrevView;

        #endregion Events

        #region Class Variables

        /// <summary>
        /// Shared view state supplied by InitializeCommonObjects; it stays null until then, and
        /// Next, Previous and count updates then fail inside their try blocks and are only logged.
        /// </summary>
        private Common.ViewDTO m_objViewDTO = null;
        private Presenter.Navigator m_objNavigator = null;
        private Presenter.Manager m_objManager = null;

        #endregion Class Variables

        #region Constructors

        public SysPageNaviagatorView()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Form Events

        private void SysPageNaviagatorView_Load(object sender, EventArgs e)
        {
            // set back colors
            this.BackColor = Color.White;
            // The layout panel gets the same white as the control so no other color shows between
            // the buttons.
            tlpForPageNavigator.BackColor = Color.White;

            // load resources
            LoadResources();
        }

        #endregion Form Events

        #region Methods

        /// <summary>
        /// method to load resources
        /// </summary>
        private void LoadResources()
        {
            // A missing resource manager or string is only logged, and the affected tooltips stay
            // unset.
            try
            {
                btnFirst.Tooltip = Common.MessageClass.f_ClassResourceManager.GetString(
                    "TOOLTIP_FIRSTPAGE", Common.ResourceMapper.APP_LANGUAGE);
                btnLast.Tooltip = Common.MessageClass.f_ClassResourceManager.GetString(
                    "TOOLTIP_LASTPAGE", Common.ResourceMapper.APP_LANGUAGE);
                btnNext.Tooltip = Common.MessageClass.f_ClassResourceManager.GetString(
                    "TOOLTIP_NEXTPAGE", Common.ResourceMapper.APP_LANGUAGE);
                btnPrevious.Tooltip = Common.MessageClass.f_ClassResourceManager.GetString(
                    "TOOLTIP_PREVIOUSPAGE", Common.ResourceMapper.APP_LANGUAGE);
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "LoadResources", f_ex);
            }
        }

        #region Navigator Events
        /// <summary>
        /// method for forward navigations
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // The highlight swap runs before any null DTO is reached, so it still happens when the
            // navigation itself fails.
            try
            {
                // highlight next
                this.btnPrevious.BackgroundImage = Properties.Resources.NAVIGATOR_BTN_BACK_WHITE;
                this.btnNext.BackgroundImage = Properties.Resources.NAVIGATOR_BTN_BACK_BLUE;

                // Tabs other than the hex tab only change the highlight and raise no event.
                switch (m_objViewDTO.m_objSysTabViewDTO.SelectedTabName)
                {
                    case Common.Enumerators.TabNames.HexTab:
                        {
                            // Only database, table and journal nodes page forward; other node
                            // types fall through and raise nothing.
                            switch (m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeType)
                            {
                                case Common.Enumerators.NodeTypes.DATABASENODE:
                                    {
                                        // load next view for database header
                                        LoadHexNextView();

                                    }
                                    break;
                                case Common.Enumerators.NodeTypes.TABLENODE:
                                case Common.Enumerators.NodeTypes.JOURNAL:
                                    {
                                        LoadHexNextView();
                                    }
                                    break;
                            }

                        }
                        break;
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnNext_Click", f_ex);
            }
        }

        /// <summary>
        /// method for back ward navigations
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // highlight prev
                this.btnPrevious.BackgroundImage = Properties.Resources.NAVIGATOR_BTN_BACK_BLUE;
                this.btnNext.BackgroundImage = Properties.Resources.NAVIGATOR_BTN_BACK_WHITE;

                // Unlike Next, this applies no node-type filter, so any node type on the hex tab
                // raises OnLoadPrevView.
                switch (m_objViewDTO.m_objSysTabViewDTO.SelectedTabName)
                {
                    case Common.Enumerators.TabNames.HexTab:
                        {
                            LoadHexPrevView();
                        }
                        break;
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnPrevious_Click", f_ex);
            }
        }
        #endregion Navigator Events

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a subscriber the click does nothing, because the event is null.
                if (OnLoadFirstPageView != null)
                {
                    // The page-state code goes out through the same event and parameter as a typed
                    // page number.
                    OnLoadFirstPageView((int)Common.Enumerators.PageStates.STARTPAGE);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnFirst_Click", f_ex);
            }
        }

        #region Page Event

        private void btnOne_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnLoadFirstPageView != null)
                {
                    OnLoadFirstPageView((int)Common.Enumerators.PageStates.PAGE1);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnOne_Click", f_ex);
            }
        }

        private void btnSecond_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnLoadFirstPageView != null)
                {
                    OnLoadFirstPageView((int)Common.Enumerators.PageStates.PAGE2);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnSecond_Click", f_ex);
            }
        }

        private void btnThird_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnLoadFirstPageView != null)
                {
                    OnLoadFirstPageView((int)Common.Enumerators.PageStates.PAGE3);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnThird_Click", f_ex);
            }
        }

        private void btnForth_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnLoadFirstPageView != null)
                {
                    OnLoadFirstPageView((int)Common.Enumerators.PageStates.PAGE4);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnForth_Click", f_ex);
            }
        }

        private void btnFifth_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnLoadFirstPageView != null)
                {
                    OnLoadFirstPageView((int)Common.Enumerators.PageStates.PAGE5);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnFifth_Click", f_ex);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnLoadFirstPageView != null)
                {
                    // Last uses the same event as First and differs only in the PageStates value
                    // passed.
                    OnLoadFirstPageView((int)Common.Enumerators.PageStates.ENDPGAE);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "btnLast_Click", f_ex);
            }
        }

        #endregion Page Event

        #region Common Methods

        /// <summary>
        /// method to initialize common views
        /// </summary>
        public void InitializeCommonObjects(Common.ViewDTO p_objViewDTO,
            Presenter.Navigator p_objNavigator, Presenter.Manager p_objManager)
        {
            // The three references are kept for the lifetime of the control; calling this again
            // replaces them.
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;

            // register manager events
            RegisterManagerEvent();
        }

        /// <summary>
        /// method to register manager events
        /// </summary>
        private void RegisterManagerEvent()
        {
            try
            {
                // Each call adds one more subscription, so initializing twice against the same
                // manager runs the count update twice per event.
                m_objManager.onUpdatePageNavigatorCount += new Presenter.Manager.UpdatePageNavigatorCount(
                    m_objManager_onUpdatePageNavigatorCount);
            }
            catch (Exception f_ex)
            {
                // A null manager throws here and is logged, which leaves the page box and total
                // label never updated.
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "RegisterManagerEvent", f_ex);
            }
        }

        /// <summary>
        /// method to update page navigator count
        /// </summary>
        private void m_objManager_onUpdatePageNavigatorCount(string p_pageNo)
        {
            try
            {
                // update ui
                txtCurrentPageNo.Text = p_pageNo;
                // The total is read from the shared DTO rather than from the event, so the manager
                // has to set m_strTotalPages before raising the event or the label shows the
                // previous total.
                lbl_TotalPages.Text = m_objViewDTO.m_objSysPageNavigatorViewDTO.m_strTotalPages;
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "m_objManager_onUpdatePageNavigatorCount", f_ex);
            }
        }

        #endregion Common Methods

        #region Helper Methods // Invoke the respective method to navigate

        /// <summary>
        /// method to load hex next view
        /// </summary>
        private void LoadHexNextView()
        {
            try
            {
                // Only SelectedNodeType is filled; whoever handles the event works out the actual
                // next page from its own state.
                PageNextInfo f_ObjPageNextInfo = new PageNextInfo();
                f_ObjPageNextInfo.SelectedNodeType =
                    m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeType;
                // With no subscriber the PageNextInfo is built and then discarded.
                if (OnLoadNextView != null)
                {
                    OnLoadNextView(f_ObjPageNextInfo);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "LoadHexNextView", f_ex);
            }
        }

        /// <summary>
        /// method to load hex previous view
        /// </summary>
        private void LoadHexPrevView()
        {
            try
            {
                // This is built the same way as for Next; only the event raised differs, so
                // handlers can share the node-type logic.
                PageNextInfo f_ObjPageNextInfo = new PageNextInfo();
                f_ObjPageNextInfo.SelectedNodeType =
                    m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.NodeType;
                if (OnLoadPrevView != null)
                {
                    OnLoadPrevView(f_ObjPageNextInfo);
                }
            }
            catch (Exception f_ex)
            {
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "LoadHexPrevView", f_ex);
            }
        }

        #endregion Helper Methods // Invoke the respective method to navigate

        #region Page
        private void txtCurrentPageNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter triggers navigation, so typing digits alone never raises an event.
                if (e.KeyCode == Keys.Return)
                {
                    // An empty box is skipped because Convert.ToInt32 would throw on "".
                    if (txtCurrentPageNo.Text != string.Empty)
                    {
                        // Text such as "12" becomes 12 and is passed on, and "-3" passes through
                        // as -3 because the range is not checked here. Text such as "abc", or a
                        // number beyond the int range, throws FormatException or
                        // OverflowException; that is caught below, so no event fires.
                        int pageNo = Convert.ToInt32(txtCurrentPageNo.Text);

                        if (OnLoadFirstPageView != null)
                        {
                            OnLoadFirstPageView(pageNo);
                        }
                    }
                }
            }
            catch (Exception f_ex)
            {
                // A bad entry stays in the box as typed, since nothing here resets the text after
                // a failed conversion.
                Common.LogClass.Instance.LogError("SysPageNaviagatorView", "txtCurrentPageNo_KeyDown", f_ex);
            }
        }
        #endregion
        #endregion Methods
    }
}
