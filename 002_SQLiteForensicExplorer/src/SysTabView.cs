/*
 * A WinForms user control that hosts tabbed views of a SQLite database: a tabular grid, a hex
 * view, properties, deleted and secured-deleted records, search and a query editor. Both
 * constructors set up the same per-instance state: three colour palettes, empty dictionaries for
 * offsets, highlights and record lengths, and event handlers for the page navigator and the hex
 * viewer. Only the three-argument constructor stores the ViewDTO, Navigator and Manager that the
 * hex-view handlers depend on. When a byte position is clicked in the hex viewer, the control
 * fetches the records at that position, rebuilds the shared grid data in the ViewDTO and then
 * navigates to the grid view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Forensic.FileCommon;
using FileItems;
using HexViewer;
using Logger;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using SQLiteForensicExplorer.View;
using Forensic.StorageFramework;

namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {
        #region Events And Declarations

        // SysDataGridView Event. 

        public event SelectedTabName OnSelectedTab;

        // SysHexDetails Event. 
        public event SelectedRecordInfo OnSelectedRecordInfo;

        // Hex View.

        public event HexViewOFPage OnHexViewOFPage;


        #endregion

        #region Local Variables

        ArrayList m_CurrentTablePageList;
        Dictionary<ulong, RecordLengInfo> m_recordLengInfoList;
        SysTabViewPresenter m_objSysTabViewPresenter;
        public CheckBox chBoxTabuler = new CheckBox();
        public CheckBox chBoxSearch = new CheckBox();
        public DataGridViewCheckBoxColumn colCheckBox;
        SysWaitProgressView m_objSysWaitProgressView;
        PageInfo m_objUnAllocatedPageInfo;
        Dictionary<string, int> m_ColumnNameAndColIndex;
        ViewDTO m_objViewDTO;
        Navigator m_objNavigator;
        Manager m_objManager;
        PagePropertiesInfo m_objPageInfo;
        /// <summary>
        /// Each palette list holds three HTML hex colour strings, added from the darkest shade to
        /// the lightest by the Add*RecordsColors helpers.
        /// </summary>
        ArrayList m_objDeleteColorList;
        ArrayList m_objNormalColorList;
        ArrayList m_objSecuredColorList;
        Dictionary<string, ArrayList> m_objDicOffestList;
        Dictionary<int, List<RecordHighlightInfo>> m_objRecordHighLightInfoList;
        SelectedMenuItem objSelectedMenuItem;
        /// <summary>
        /// This worker is created only by the parameterless constructor. Under the three-argument
        /// constructor it stays null.
        /// </summary>
        BackgroundWorker m_objBgForPrevPage;
        int m_DeletedRecordPos;
        int m_NormalRecordPos;
        int m_SecuredRecordPos;

        #endregion

        #region Controls

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private SuperTabControlPanel tabControlPanel;
        private SuperTabControlPanel superTabControlPanel1;
        internal SuperTabItem HexViewTabItem;
        public SuperTabItem PropertyTabItem;
        private SuperTabControlPanel superTabControlPanel4;
        private SuperTabItem SecureDeleteTabItem;
        private SuperTabControlPanel superTabControlPanel3;
        internal SuperTabItem DeletedTabItem;
        private SuperTabControlPanel superTabControlPanel2;
        private Panel HexViewPnl;
        private Panel PropertiesPnl;
        private Panel SecuredDeletePnl;
        internal SuperTabItem TabularTabItem;
        internal Panel TabularPnl;
        private TableLayoutPanel tlpForTabular;
        private SysPageNaviagatorView sysPageNavigatorTabularView;
        internal Panel pnlForGridView;
        private TableLayoutPanel tlpForHexView;
        private TableLayoutPanel tlpForProperty;
        public PropertyGrid propertyGrid1;
        public Panel DeletedPnl;
        private Panel pnlDeletedTabRow;
        public TableLayoutPanel tlpDeletedTab;
        public Panel pnlForTreeListView;
        public SuperTabControl tabControl;
        private SuperTabControlPanel superTabControlPanel5;
        public Panel pnlSearchResultView;
        public TableLayoutPanel tableLayoutPanel1;
        private Panel pnlSearchResultTop;
        public Panel pnlForSearchTreeList;
        public SuperTabItem SearchTabItem;
        private ButtonX btnBack;
        internal DataGridViewX dataGridViewForSearch;
        private TableLayoutPanel tlpHeaderTabelTab;
        private Panel panel4;
        private TableLayoutPanel tlpHexControls;
        internal Panel pnlForHexControl;
        private Panel panel1;
        private Label lbl_legendsUnallocated;
        private Panel panel2;
        private PictureBox pbUnAllocated;
        private Label lbl_legendsSecured;
        private Label lbl_legendsActive;
        private Label lbl_legendsDeleted;
        private Panel pnlSecuredCode;
        private PictureBox pbSecuredCode;
        private Panel pnlNormalCode;
        private PictureBox pbNormalCode;
        private Panel pnlDeletedCode;
        private PictureBox pbDeletedCode;
        private SysPageNaviagatorView PageNaviagatorHexView;
        private TableLayoutPanel tlpHexPageNavigation;
        private Panel pnlHeaderProperties;
        internal ButtonX btnExportProperties;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn chbxColumnSearch;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        public HexViewer.HexView hexView1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel pnlForHexMenu;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem Export_HexMenuItem;
        private Panel pnlForRecordIteration;
        internal ComboBoxEx combBoxRecordTypes;
        private ButtonX btnNextRecords;
        private ButtonX btnPrevRecords;
        private Panel panel3;
        private Button btnExportDeletePDF;
        private Button btnExportDeleteCSV;
        private Button btnExportSearchPDF;
        private Button btnExportSearchCSV;
        internal Button btnExportTabulerPDF;
        internal Button btnExportTabulerCSV;
        internal SysDotNetBarDataGridView sysDotNetBarDataGridView1;
        private SuperTabControlPanel QueryControlPnl;
        private SuperTabItem QueryEditorTabItem;
        private Panel pnlQueryResult;
        private TableLayoutPanel tlpQueryEditor;
        private Panel pnlQueryMenuItems;
        private MenuStrip QueryMenuStrip;
        private ToolStripMenuItem ExcuteMenuItem;
        private TableLayoutPanel tlpQueryResult;
        private SuperTabItem QueryResultTabItem;
        private Panel pnlForResultGridMenuItems;
        internal Button btnPDF;
        private Label lblResultGrid;
        internal Button btnCSV;
        private SysDataGridSQLite.SysDataGridSQLite sysDataGridSQLite1;
        private SuperTabControl QueryTabControl;
        private SuperTabControlPanel superTabControlPanel6;
        private SuperTabItem QueryTabItem;
        private Panel panel5;
        private ToolStripMenuItem AddQueryMenuItem;
        private QueryEditorCntrl queryEditorCntrl1;
        private ToolStripMenuItem SaveQueryMenuItem;
        private ToolStripMenuItem OpenQueryMenuItems;
        private ButtonX btnPrevPageRecords;
        private ButtonX btnNextPageRecord;

        #endregion

        #region Constructor

        public SysTabView()
        {
            // InitializeComponent has to run first because the Register* calls attach handlers to
            // designer-created controls such as hexView1, which are null until then.
            InitializeComponent();

            RegisterPageNavigatorEvents();
            RegisterHexViewEvents();
            m_objPageInfo = new PagePropertiesInfo();
            m_objDeleteColorList = new ArrayList();
            AddDeletedRecordsColors(m_objDeleteColorList);
            m_objNormalColorList = new ArrayList();
            AddNormalRecordsColors(m_objNormalColorList);
            m_objSecuredColorList = new ArrayList();
            AddSecuredRecordsColors(m_objSecuredColorList);
            m_objDicOffestList = new Dictionary<string, ArrayList>();
            m_objRecordHighLightInfoList = new Dictionary<int, List<RecordHighlightInfo>>();
            m_recordLengInfoList = new Dictionary<ulong, RecordLengInfo>();
            // The DoWork and RunWorkerCompleted handlers are attached once here. Any later
            // RunWorkerAsync call reuses this single worker.
            m_objBgForPrevPage = new BackgroundWorker();
            m_objBgForPrevPage.DoWork += new DoWorkEventHandler(objBgForPrevPage_DoWork);
            m_objBgForPrevPage.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objBgForPrevPage_RunWorkerCompleted);

        }

        private void RegisterHexViewEvents()
        {
            // A click on a byte position raises OnGetPosition. The hex view's Next and Previous
            // buttons are passed on to the hex page-navigator handlers.
            hexView1.sysHexViewer1.OnGetPosition += new HexViewer.SysHexViewer.GetPosition(sysHexViewer1_OnGetPosition);
            hexView1.OnNextButtonClicked += new HexViewer.HexView.NextButtonClicked(hexView1_OnNextButtonClicked);
            hexView1.OnPreviousButtonClicked += new HexViewer.HexView.PreviousButtonClicked(hexView1_OnPreviousButtonClicked);

            // The control subscribes to its own OnHexViewOFPage event. Raising it with a table and
            // a page number therefore highlights that page's records.
            OnHexViewOFPage += new HexViewOFPage(SysTabView_OnHexViewOFPage);
        }

        /// <summary>
        /// Turns the hex viewer's 1-based page number into the 0-based index that
        /// HighLightsRecordsFromPage expects; for example, page 3 becomes index 2. A null table
        /// skips highlighting. Exceptions are logged and not rethrown.
        /// </summary>
        void SysTabView_OnHexViewOFPage(DataTable p_objDatabaseTable, int p_iPageNo)
        {
            try
            {
                if (p_objDatabaseTable != null)
                {
                    HighLightsRecordsFromPage(p_objDatabaseTable, p_iPageNo - 1);//Hex viewer PageNO starts from 1, so considering HighLightsRecords from 0 and all, subtracted 1
                }

            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "SysTabView_OnHexViewOFPage", ex);
            }
        }


        /// <summary>
        /// Wraps the node type of the current tree selection in a PageNextInfo and passes it to the
        /// previous-view loader. m_objViewDTO must be set, which only the three-argument
        /// constructor does. Otherwise the resulting NullReferenceException is caught and logged.
        /// </summary>
        private void hexView1_OnPreviousButtonClicked()
        {
            try
            {
                PageNextInfo objPageNextInfo = new PageNextInfo();
                objPageNextInfo.SelectedNodeType = m_objViewDTO.m_objSysTreeViewDTO.m_NodeType;
                PageNaviagatorHexView_OnLoadPrevView(objPageNextInfo);

            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "hexView1_OnPreviousButtonClicked", ex);
            }
        }

        /// <summary>
        /// Mirrors the previous-button handler but has no try/catch. Any exception, such as a null
        /// m_objViewDTO, propagates back to the hex view that raised the event.
        /// </summary>
        private void hexView1_OnNextButtonClicked()
        {
            PageNextInfo objPageNextInfo = new PageNextInfo();
            objPageNextInfo.SelectedNodeType = m_objViewDTO.m_objSysTreeViewDTO.m_NodeType;
            PageNaviagatorHexView_OnLoadNextView(objPageNextInfo);
        }


        /// <summary>
        /// Adds the three highlight shades for deleted records. The normal and secured helpers
        /// below fill their lists the same way.
        /// </summary>
        void AddDeletedRecordsColors(ArrayList p_objList)
        {
            p_objList.Add("#f54a4c");
            p_objList.Add("#f87b7c");
            p_objList.Add("#fbb6b7");
        }

        void AddNormalRecordsColors(ArrayList p_objList)
        {
            p_objList.Add("#62c544");
            p_objList.Add("#8fdd77");
            p_objList.Add("#c9fbb9");
        }

        void AddSecuredRecordsColors(ArrayList p_objList)
        {
            p_objList.Add("#4daff3");
            p_objList.Add("#79c8fe");
            p_objList.Add("#bfe5fe");
        }

        /// <summary>
        /// The collaborators are stored before InitializeComponent, so they are already available
        /// to anything the Register* calls wire up. Unlike the parameterless constructor, this one
        /// also registers Manager events and does not create the previous-page worker.
        /// </summary>
        public SysTabView(ViewDTO p_objViewDTO, Navigator p_objNavigator, Manager p_objManager)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = p_objManager;
            InitializeComponent();

            RegisterPageNavigatorEvents();
            RegisterManagerEvents();
            RegisterHexViewEvents();

            m_objPageInfo = new PagePropertiesInfo();
            m_objDeleteColorList = new ArrayList();
            AddDeletedRecordsColors(m_objDeleteColorList);
            m_objNormalColorList = new ArrayList();
            AddNormalRecordsColors(m_objNormalColorList);
            m_objSecuredColorList = new ArrayList();
            AddSecuredRecordsColors(m_objSecuredColorList);
            m_objDicOffestList = new Dictionary<string, ArrayList>();
            m_objRecordHighLightInfoList = new Dictionary<int, List<RecordHighlightInfo>>();
            m_recordLengInfoList = new Dictionary<ulong, RecordLengInfo>();

        }

        #endregion

        #region Event Fires

        /// <summary>
        /// Rebuilds the record grid for the clicked hex position. The viewer is disabled and this
        /// handler is detached while the work runs, so further clicks cannot re-enter it. The
        /// finally block restores both, even when loading fails. Detaching with a new delegate
        /// instance works because delegates compare equal when they have the same target and
        /// method.
        /// </summary>
        void sysHexViewer1_OnGetPosition(long Position)
        {
            hexView1.sysHexViewer1.Enabled = false;
            hexView1.sysHexViewer1.OnGetPosition -= new HexViewer.SysHexViewer.GetPosition(sysHexViewer1_OnGetPosition);
            try
            {
                // Clears the columns as well as the rows of the shared grid table, along with the
                // selected-position record list. Without this, results from the previous click
                // would remain alongside the new ones.
                m_objViewDTO.m_objSysGridViewDTO.m_objGridData.Columns.Clear();
                m_objViewDTO.m_objSysGridViewDTO.m_objGridData.Rows.Clear();
                m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_objSelectedHexPositionInfo.m_objRecordList.Clear();
                DataRow objGridRow = null;
                // The storage mode is parsed from a string on every click. If the string does not
                // name an enum value, Enum.Parse throws ArgumentException. That exception is
                // logged below, and the viewer is still re-enabled.
                Enumerators.StorageMode objStorageMode = (Enumerators.StorageMode)System.Enum.Parse(typeof(Enumerators.StorageMode), MessageClass.StorageMode);
                Record objRecord = null;
                switch (objStorageMode)
                {
                    // Dataset and DataBase modes share one path. Each returned row carries a
                    // serialized Record in its "RecordItem_Object" column, which is deserialized
                    // and appended as one grid row. objRecord ends up holding the last row's
                    // record, or null if no rows came back.
                    case Enumerators.StorageMode.Dataset:
                    case Enumerators.StorageMode.DataBase:

                        DataSet objDataSet = m_objManager.GetRecordsOfHexPosition(Position);
                        foreach (DataTable objDataTable in objDataSet.Tables)
                        {
                            foreach (DataRow objRow in objDataTable.Rows)
                            {
                                objGridRow = m_objViewDTO.m_objSysGridViewDTO.m_objGridData.NewRow();
                                objRecord = (Record)m_objManager.GetObjectFromByte((byte[])objRow["RecordItem_Object"]);
                                addRecordinRecordGrid(objGridRow, objRecord);
                                m_objViewDTO.m_objSysGridViewDTO.m_objGridData.Rows.Add(objGridRow);
                            }
                        }
                        break;

                    // In ReaderBase mode the Manager returns a single record for the position,
                    // which becomes the only grid row. For any other mode neither branch runs, so
                    // the grid stays empty and objRecord stays null.
                    case Enumerators.StorageMode.ReaderBase:
                        objRecord = m_objManager.GetRecordOfHexPosition(Position);
                        objGridRow = m_objViewDTO.m_objSysGridViewDTO.m_objGridData.NewRow();
                        addRecordinRecordGrid(objGridRow, objRecord);
                        m_objViewDTO.m_objSysGridViewDTO.m_objGridData.Rows.Add(objGridRow);
                        break;

                }

                // the record pane's hex view shows the record at the clicked position
                if (objRecord != null)
                {
                    // The record's start and end offsets and the record itself are copied into a
                    // RecordLengInfo for RecordHexView. When the Dataset path returned several
                    // records, only the last one is shown here.
                    RecordLengInfo objRecordLengInfo = new RecordLengInfo();
                    objRecordLengInfo.RecordStartOffset = objRecord.m_iRecordStartOffset;
                    objRecordLengInfo.RecordEndOffset = objRecord.m_iRecordEndOffset;
                    objRecordLengInfo.m_objSQLiteRecord = objRecord;
                    m_objManager.RecordHexView(objRecordLengInfo);
                }

                // Navigation comes after the grid table is filled so that the grid view reads the
                // rebuilt data. It also runs when no record was found, which shows an empty grid.
                m_objNavigator.NavigateTo(Enumerators.ViewNames.SysGridView, m_objManager, m_objViewDTO);


            }
            catch (System.Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "sysHexViewer1_OnGetPosition", ex);
            }
            finally
            {
                // The handler is re-attached before the viewer is re-enabled. An exception inside
                // the try block therefore never leaves the viewer disabled or deaf to clicks.
                hexView1.sysHexViewer1.OnGetPosition += new HexViewer.SysHexViewer.GetPosition(sysHexViewer1_OnGetPosition);
                hexView1.sysHexViewer1.Enabled = true;
            }
        }

        #endregion

    }


}
