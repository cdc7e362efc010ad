namespace SQLiteForensicExplorer
{
    partial class SysTabView
    {
        // The control fields are declared in SysTabView.cs (#region Controls); Dispose is in the Thick_Client part.

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.PropertyTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.tabControlPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.PropertiesPnl = new System.Windows.Forms.Panel();
            this.tlpForProperty = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeaderProperties = new System.Windows.Forms.Panel();
            this.btnExportProperties = new DevComponents.DotNetBar.ButtonX();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.HexViewTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.HexViewPnl = new System.Windows.Forms.Panel();
            this.tlpForHexView = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlForHexMenu = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.Export_HexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlForRecordIteration = new System.Windows.Forms.Panel();
            this.combBoxRecordTypes = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnPrevRecords = new DevComponents.DotNetBar.ButtonX();
            this.btnNextRecords = new DevComponents.DotNetBar.ButtonX();
            this.tlpHexControls = new System.Windows.Forms.TableLayoutPanel();
            this.pnlForHexControl = new System.Windows.Forms.Panel();
            this.hexView1 = new HexViewer.HexView();
            this.tlpHexPageNavigation = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlNormalCode = new System.Windows.Forms.Panel();
            this.pbNormalCode = new System.Windows.Forms.PictureBox();
            this.lbl_legendsActive = new System.Windows.Forms.Label();
            this.pnlDeletedCode = new System.Windows.Forms.Panel();
            this.pbDeletedCode = new System.Windows.Forms.PictureBox();
            this.lbl_legendsDeleted = new System.Windows.Forms.Label();
            this.pnlSecuredCode = new System.Windows.Forms.Panel();
            this.pbSecuredCode = new System.Windows.Forms.PictureBox();
            this.lbl_legendsSecured = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbUnAllocated = new System.Windows.Forms.PictureBox();
            this.lbl_legendsUnallocated = new System.Windows.Forms.Label();
            this.PageNaviagatorHexView = new SQLiteForensicExplorer.SysPageNaviagatorView();
            this.TabularTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabularPnl = new System.Windows.Forms.Panel();
            this.tlpForTabular = new System.Windows.Forms.TableLayoutPanel();
            this.tlpHeaderTabelTab = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnExportTabulerPDF = new System.Windows.Forms.Button();
            this.btnExportTabulerCSV = new System.Windows.Forms.Button();
            this.pnlForGridView = new System.Windows.Forms.Panel();
            this.sysDotNetBarDataGridView1 = new SQLiteForensicExplorer.View.SysDotNetBarDataGridView();
            this.sysPageNavigatorTabularView = new SQLiteForensicExplorer.SysPageNaviagatorView();
            this.DeletedTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.DeletedPnl = new System.Windows.Forms.Panel();
            this.tlpDeletedTab = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDeletedTabRow = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExportDeletePDF = new System.Windows.Forms.Button();
            this.btnExportDeleteCSV = new System.Windows.Forms.Button();
            this.pnlForTreeListView = new System.Windows.Forms.Panel();
            this.SecureDeleteTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.SecuredDeletePnl = new System.Windows.Forms.Panel();
            this.SearchTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlSearchResultView = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearchResultTop = new System.Windows.Forms.Panel();
            this.btnBack = new DevComponents.DotNetBar.ButtonX();
            this.btnExportSearchPDF = new System.Windows.Forms.Button();
            this.btnExportSearchCSV = new System.Windows.Forms.Button();
            this.pnlForSearchTreeList = new System.Windows.Forms.Panel();
            this.dataGridViewForSearch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chbxColumnSearch = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.QueryEditorTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.QueryControlPnl = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tlpQueryEditor = new System.Windows.Forms.TableLayoutPanel();
            this.pnlQueryMenuItems = new System.Windows.Forms.Panel();
            this.QueryMenuStrip = new System.Windows.Forms.MenuStrip();
            this.ExcuteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddQueryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveQueryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenQueryMenuItems = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.QueryTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.QueryTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.queryEditorCntrl1 = new SQLiteForensicExplorer.View.QueryEditorCntrl();
            this.pnlQueryResult = new System.Windows.Forms.Panel();
            this.tlpQueryResult = new System.Windows.Forms.TableLayoutPanel();
            this.pnlForResultGridMenuItems = new System.Windows.Forms.Panel();
            this.lblResultGrid = new System.Windows.Forms.Label();
            this.btnPrevPageRecords = new DevComponents.DotNetBar.ButtonX();
            this.btnNextPageRecord = new DevComponents.DotNetBar.ButtonX();
            this.btnPDF = new System.Windows.Forms.Button();
            this.btnCSV = new System.Windows.Forms.Button();
            this.sysDataGridSQLite1 = new SysDataGridSQLite.SysDataGridSQLite();
            this.QueryResultTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tlpMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabControlPanel.SuspendLayout();
            this.PropertiesPnl.SuspendLayout();
            this.tlpForProperty.SuspendLayout();
            this.pnlHeaderProperties.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.HexViewPnl.SuspendLayout();
            this.tlpForHexView.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlForHexMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlForRecordIteration.SuspendLayout();
            this.tlpHexControls.SuspendLayout();
            this.pnlForHexControl.SuspendLayout();
            this.tlpHexPageNavigation.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlNormalCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNormalCode)).BeginInit();
            this.pnlDeletedCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeletedCode)).BeginInit();
            this.pnlSecuredCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecuredCode)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUnAllocated)).BeginInit();
            this.superTabControlPanel2.SuspendLayout();
            this.TabularPnl.SuspendLayout();
            this.tlpForTabular.SuspendLayout();
            this.tlpHeaderTabelTab.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlForGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDotNetBarDataGridView1)).BeginInit();
            this.superTabControlPanel3.SuspendLayout();
            this.DeletedPnl.SuspendLayout();
            this.tlpDeletedTab.SuspendLayout();
            this.pnlDeletedTabRow.SuspendLayout();
            this.panel3.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.pnlSearchResultView.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlSearchResultTop.SuspendLayout();
            this.pnlForSearchTreeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewForSearch)).BeginInit();
            this.QueryControlPnl.SuspendLayout();
            this.tlpQueryEditor.SuspendLayout();
            this.pnlQueryMenuItems.SuspendLayout();
            this.QueryMenuStrip.SuspendLayout();
            this.panel5.SuspendLayout();
            this.QueryTabControl.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.pnlQueryResult.SuspendLayout();
            this.tlpQueryResult.SuspendLayout();
            this.pnlForResultGridMenuItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridSQLite1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tabControl, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(763, 491);
            this.tlpMain.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(763, 491);
            this.tabControl.TabIndex = 0;
            this.tabControl.Tabs.AddRange(new DevComponents.DotNetBar.SuperTabItem[] {
            this.PropertyTabItem,
            this.HexViewTabItem,
            this.TabularTabItem,
            this.DeletedTabItem,
            this.SecureDeleteTabItem,
            this.SearchTabItem,
            this.QueryEditorTabItem});
            this.tabControl.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabControl_SelectedTabChanged);
            // 
            // PropertyTabItem
            // 
            this.PropertyTabItem.AttachedControl = this.tabControlPanel;
            this.PropertyTabItem.Name = "PropertyTabItem";
            this.PropertyTabItem.Tag = "PropertyTab";
            this.PropertyTabItem.Text = "Properties";
            this.PropertyTabItem.Click += new System.EventHandler(this.PropertyTabItem_Click);
            // 
            // tabControlPanel
            // 
            this.tabControlPanel.Controls.Add(this.PropertiesPnl);
            this.tabControlPanel.Name = "tabControlPanel";
            // 
            // PropertiesPnl
            // 
            this.PropertiesPnl.Controls.Add(this.tlpForProperty);
            this.PropertiesPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertiesPnl.Name = "PropertiesPnl";
            this.PropertiesPnl.TabIndex = 0;
            // 
            // tlpForProperty
            // 
            this.tlpForProperty.ColumnCount = 1;
            this.tlpForProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForProperty.Controls.Add(this.pnlHeaderProperties, 0, 0);
            this.tlpForProperty.Controls.Add(this.propertyGrid1, 0, 1);
            this.tlpForProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForProperty.Name = "tlpForProperty";
            this.tlpForProperty.RowCount = 2;
            this.tlpForProperty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpForProperty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForProperty.TabIndex = 0;
            // 
            // pnlHeaderProperties
            // 
            this.pnlHeaderProperties.Controls.Add(this.btnExportProperties);
            this.pnlHeaderProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeaderProperties.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeaderProperties.Name = "pnlHeaderProperties";
            this.pnlHeaderProperties.Padding = new System.Windows.Forms.Padding(3);
            this.pnlHeaderProperties.TabIndex = 0;
            // 
            // btnExportProperties
            // 
            this.btnExportProperties.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportProperties.Enabled = false;
            this.btnExportProperties.FocusCuesEnabled = false;
            this.btnExportProperties.Name = "btnExportProperties";
            this.btnExportProperties.Size = new System.Drawing.Size(80, 28);
            this.btnExportProperties.TabIndex = 0;
            this.btnExportProperties.Text = "Export";
            this.btnExportProperties.Click += new System.EventHandler(this.btnExportProperties_Click);
            this.btnExportProperties.MouseHover += new System.EventHandler(this.btnExportProperties_MouseHover);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.TabIndex = 1;
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // HexViewTabItem
            // 
            this.HexViewTabItem.AttachedControl = this.superTabControlPanel1;
            this.HexViewTabItem.Name = "HexViewTabItem";
            this.HexViewTabItem.Tag = "HexTab";
            this.HexViewTabItem.Text = "Hex";
            this.HexViewTabItem.Click += new System.EventHandler(this.HexViewTabItem_Click);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.HexViewPnl);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            // 
            // HexViewPnl
            // 
            this.HexViewPnl.Controls.Add(this.tlpForHexView);
            this.HexViewPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HexViewPnl.Name = "HexViewPnl";
            this.HexViewPnl.TabIndex = 0;
            // 
            // tlpForHexView
            // 
            this.tlpForHexView.ColumnCount = 1;
            this.tlpForHexView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForHexView.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tlpForHexView.Controls.Add(this.tlpHexControls, 0, 1);
            this.tlpForHexView.Controls.Add(this.tlpHexPageNavigation, 0, 2);
            this.tlpForHexView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForHexView.Name = "tlpForHexView";
            this.tlpForHexView.RowCount = 3;
            this.tlpForHexView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpForHexView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForHexView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpForHexView.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.Controls.Add(this.pnlForHexMenu, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlForRecordIteration, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // pnlForHexMenu
            // 
            this.pnlForHexMenu.Controls.Add(this.menuStrip1);
            this.pnlForHexMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForHexMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pnlForHexMenu.Name = "pnlForHexMenu";
            this.pnlForHexMenu.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Export_HexMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // Export_HexMenuItem
            // 
            this.Export_HexMenuItem.Enabled = false;
            this.Export_HexMenuItem.Name = "Export_HexMenuItem";
            this.Export_HexMenuItem.Text = "Export";
            this.Export_HexMenuItem.Click += new System.EventHandler(this.Export_Click);
            // 
            // pnlForRecordIteration
            // 
            this.pnlForRecordIteration.Controls.Add(this.combBoxRecordTypes);
            this.pnlForRecordIteration.Controls.Add(this.btnPrevRecords);
            this.pnlForRecordIteration.Controls.Add(this.btnNextRecords);
            this.pnlForRecordIteration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForRecordIteration.Margin = new System.Windows.Forms.Padding(0);
            this.pnlForRecordIteration.Name = "pnlForRecordIteration";
            this.pnlForRecordIteration.Padding = new System.Windows.Forms.Padding(3);
            this.pnlForRecordIteration.TabIndex = 1;
            // 
            // combBoxRecordTypes
            // 
            this.combBoxRecordTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combBoxRecordTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combBoxRecordTypes.Name = "combBoxRecordTypes";
            this.combBoxRecordTypes.Size = new System.Drawing.Size(150, 21);
            this.combBoxRecordTypes.TabIndex = 0;
            this.combBoxRecordTypes.SelectedIndexChanged += new System.EventHandler(this.combBoxRecordTypes_SelectedIndexChanged);
            // 
            // btnPrevRecords
            // 
            this.btnPrevRecords.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrevRecords.FocusCuesEnabled = false;
            this.btnPrevRecords.Image = global::SQLiteForensicExplorer.Properties.Resources.RECORD_PREV_1;
            this.btnPrevRecords.Name = "btnPrevRecords";
            this.btnPrevRecords.Size = new System.Drawing.Size(35, 26);
            this.btnPrevRecords.TabIndex = 1;
            this.btnPrevRecords.Tooltip = "Previous record";
            this.btnPrevRecords.Click += new System.EventHandler(this.btnPrevRecords_Click);
            // 
            // btnNextRecords
            // 
            this.btnNextRecords.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNextRecords.FocusCuesEnabled = false;
            this.btnNextRecords.Image = global::SQLiteForensicExplorer.Properties.Resources.RECORD_NEXT_1;
            this.btnNextRecords.Name = "btnNextRecords";
            this.btnNextRecords.Size = new System.Drawing.Size(35, 26);
            this.btnNextRecords.TabIndex = 2;
            this.btnNextRecords.Tooltip = "Next record";
            this.btnNextRecords.Click += new System.EventHandler(this.btnNextRecords_Click);
            // 
            // tlpHexControls
            // 
            this.tlpHexControls.ColumnCount = 1;
            this.tlpHexControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHexControls.Controls.Add(this.pnlForHexControl, 0, 0);
            this.tlpHexControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHexControls.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHexControls.Name = "tlpHexControls";
            this.tlpHexControls.RowCount = 1;
            this.tlpHexControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHexControls.TabIndex = 1;
            // 
            // pnlForHexControl
            // 
            this.pnlForHexControl.Controls.Add(this.hexView1);
            this.pnlForHexControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForHexControl.Name = "pnlForHexControl";
            this.pnlForHexControl.TabIndex = 0;
            // 
            // hexView1
            // 
            this.hexView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hexView1.Name = "hexView1";
            this.hexView1.TabIndex = 0;
            // 
            // tlpHexPageNavigation
            // 
            this.tlpHexPageNavigation.ColumnCount = 2;
            this.tlpHexPageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHexPageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 345F));
            this.tlpHexPageNavigation.Controls.Add(this.panel1, 0, 0);
            this.tlpHexPageNavigation.Controls.Add(this.PageNaviagatorHexView, 1, 0);
            this.tlpHexPageNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHexPageNavigation.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHexPageNavigation.Name = "tlpHexPageNavigation";
            this.tlpHexPageNavigation.RowCount = 1;
            this.tlpHexPageNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHexPageNavigation.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlNormalCode);
            this.panel1.Controls.Add(this.lbl_legendsActive);
            this.panel1.Controls.Add(this.pnlDeletedCode);
            this.panel1.Controls.Add(this.lbl_legendsDeleted);
            this.panel1.Controls.Add(this.pnlSecuredCode);
            this.panel1.Controls.Add(this.lbl_legendsSecured);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lbl_legendsUnallocated);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // pnlNormalCode
            // 
            this.pnlNormalCode.Controls.Add(this.pbNormalCode);
            this.pnlNormalCode.Location = new System.Drawing.Point(6, 9);
            this.pnlNormalCode.Name = "pnlNormalCode";
            this.pnlNormalCode.Size = new System.Drawing.Size(14, 14);
            this.pnlNormalCode.TabIndex = 0;
            // 
            // pbNormalCode
            // 
            this.pbNormalCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbNormalCode.Name = "pbNormalCode";
            this.pbNormalCode.TabIndex = 0;
            this.pbNormalCode.TabStop = false;
            // 
            // lbl_legendsActive
            // 
            this.lbl_legendsActive.AutoSize = true;
            this.lbl_legendsActive.Location = new System.Drawing.Point(24, 9);
            this.lbl_legendsActive.Name = "lbl_legendsActive";
            this.lbl_legendsActive.TabIndex = 1;
            this.lbl_legendsActive.Text = "Active";
            // 
            // pnlDeletedCode
            // 
            this.pnlDeletedCode.Controls.Add(this.pbDeletedCode);
            this.pnlDeletedCode.Location = new System.Drawing.Point(96, 9);
            this.pnlDeletedCode.Name = "pnlDeletedCode";
            this.pnlDeletedCode.Size = new System.Drawing.Size(14, 14);
            this.pnlDeletedCode.TabIndex = 2;
            // 
            // pbDeletedCode
            // 
            this.pbDeletedCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDeletedCode.Name = "pbDeletedCode";
            this.pbDeletedCode.TabIndex = 0;
            this.pbDeletedCode.TabStop = false;
            // 
            // lbl_legendsDeleted
            // 
            this.lbl_legendsDeleted.AutoSize = true;
            this.lbl_legendsDeleted.Location = new System.Drawing.Point(114, 9);
            this.lbl_legendsDeleted.Name = "lbl_legendsDeleted";
            this.lbl_legendsDeleted.TabIndex = 3;
            this.lbl_legendsDeleted.Text = "Deleted";
            // 
            // pnlSecuredCode
            // 
            this.pnlSecuredCode.Controls.Add(this.pbSecuredCode);
            this.pnlSecuredCode.Location = new System.Drawing.Point(186, 9);
            this.pnlSecuredCode.Name = "pnlSecuredCode";
            this.pnlSecuredCode.Size = new System.Drawing.Size(14, 14);
            this.pnlSecuredCode.TabIndex = 4;
            // 
            // pbSecuredCode
            // 
            this.pbSecuredCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbSecuredCode.Name = "pbSecuredCode";
            this.pbSecuredCode.TabIndex = 0;
            this.pbSecuredCode.TabStop = false;
            // 
            // lbl_legendsSecured
            // 
            this.lbl_legendsSecured.AutoSize = true;
            this.lbl_legendsSecured.Location = new System.Drawing.Point(204, 9);
            this.lbl_legendsSecured.Name = "lbl_legendsSecured";
            this.lbl_legendsSecured.TabIndex = 5;
            this.lbl_legendsSecured.Text = "Secured";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pbUnAllocated);
            this.panel2.Location = new System.Drawing.Point(276, 9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(14, 14);
            this.panel2.TabIndex = 6;
            // 
            // pbUnAllocated
            // 
            this.pbUnAllocated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbUnAllocated.Name = "pbUnAllocated";
            this.pbUnAllocated.TabIndex = 0;
            this.pbUnAllocated.TabStop = false;
            // 
            // lbl_legendsUnallocated
            // 
            this.lbl_legendsUnallocated.AutoSize = true;
            this.lbl_legendsUnallocated.Location = new System.Drawing.Point(294, 9);
            this.lbl_legendsUnallocated.Name = "lbl_legendsUnallocated";
            this.lbl_legendsUnallocated.TabIndex = 7;
            this.lbl_legendsUnallocated.Text = "Unallocated";
            // 
            // PageNaviagatorHexView
            // 
            this.PageNaviagatorHexView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PageNaviagatorHexView.Name = "PageNaviagatorHexView";
            this.PageNaviagatorHexView.Size = new System.Drawing.Size(339, 29);
            this.PageNaviagatorHexView.TabIndex = 1;
            this.PageNaviagatorHexView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PageNaviagatorHexView_KeyDown);
            // 
            // TabularTabItem
            // 
            this.TabularTabItem.AttachedControl = this.superTabControlPanel2;
            this.TabularTabItem.Name = "TabularTabItem";
            this.TabularTabItem.Tag = "TabularTab";
            this.TabularTabItem.Text = "Tabular";
            this.TabularTabItem.Click += new System.EventHandler(this.TabularTabItem_Click);
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.TabularPnl);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            // 
            // TabularPnl
            // 
            this.TabularPnl.Controls.Add(this.tlpForTabular);
            this.TabularPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabularPnl.Name = "TabularPnl";
            this.TabularPnl.TabIndex = 0;
            // 
            // tlpForTabular
            // 
            this.tlpForTabular.ColumnCount = 1;
            this.tlpForTabular.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForTabular.Controls.Add(this.tlpHeaderTabelTab, 0, 0);
            this.tlpForTabular.Controls.Add(this.pnlForGridView, 0, 1);
            this.tlpForTabular.Controls.Add(this.sysPageNavigatorTabularView, 0, 2);
            this.tlpForTabular.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForTabular.Name = "tlpForTabular";
            this.tlpForTabular.RowCount = 3;
            this.tlpForTabular.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpForTabular.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForTabular.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpForTabular.TabIndex = 0;
            // 
            // tlpHeaderTabelTab
            // 
            this.tlpHeaderTabelTab.ColumnCount = 2;
            this.tlpHeaderTabelTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeaderTabelTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpHeaderTabelTab.Controls.Add(this.panel4, 1, 0);
            this.tlpHeaderTabelTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderTabelTab.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHeaderTabelTab.Name = "tlpHeaderTabelTab";
            this.tlpHeaderTabelTab.RowCount = 1;
            this.tlpHeaderTabelTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeaderTabelTab.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnExportTabulerPDF);
            this.panel4.Controls.Add(this.btnExportTabulerCSV);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 0;
            // 
            // btnExportTabulerPDF
            // 
            this.btnExportTabulerPDF.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportTabulerPDF.Enabled = false;
            this.btnExportTabulerPDF.Image = global::SQLiteForensicExplorer.Properties.Resources.EXPORT_PDF;
            this.btnExportTabulerPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportTabulerPDF.Name = "btnExportTabulerPDF";
            this.btnExportTabulerPDF.Size = new System.Drawing.Size(60, 28);
            this.btnExportTabulerPDF.TabIndex = 0;
            this.btnExportTabulerPDF.Text = "PDF";
            this.btnExportTabulerPDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportTabulerPDF.Click += new System.EventHandler(this.btnExportTablePDF_Click);
            // 
            // btnExportTabulerCSV
            // 
            this.btnExportTabulerCSV.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportTabulerCSV.Enabled = false;
            this.btnExportTabulerCSV.Image = global::SQLiteForensicExplorer.Properties.Resources.EXPORT_CSV;
            this.btnExportTabulerCSV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportTabulerCSV.Name = "btnExportTabulerCSV";
            this.btnExportTabulerCSV.Size = new System.Drawing.Size(60, 28);
            this.btnExportTabulerCSV.TabIndex = 1;
            this.btnExportTabulerCSV.Text = "CSV";
            this.btnExportTabulerCSV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportTabulerCSV.Click += new System.EventHandler(this.btnExportTableCSV_Click);
            // 
            // pnlForGridView
            // 
            this.pnlForGridView.Controls.Add(this.sysDotNetBarDataGridView1);
            this.pnlForGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForGridView.Name = "pnlForGridView";
            this.pnlForGridView.TabIndex = 1;
            // 
            // sysDotNetBarDataGridView1
            // 
            this.sysDotNetBarDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDotNetBarDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDotNetBarDataGridView1.Name = "sysDotNetBarDataGridView1";
            this.sysDotNetBarDataGridView1.RowHeadersVisible = false;
            this.sysDotNetBarDataGridView1.TabIndex = 0;
            this.sysDotNetBarDataGridView1.VirtualMode = true;
            this.sysDotNetBarDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDotNetBarDataGridView1_CellClick);
            this.sysDotNetBarDataGridView1.Click += new System.EventHandler(this.dataGridViewForTabuler_Click);
            // 
            // sysPageNavigatorTabularView
            // 
            this.sysPageNavigatorTabularView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysPageNavigatorTabularView.Name = "sysPageNavigatorTabularView";
            this.sysPageNavigatorTabularView.Size = new System.Drawing.Size(339, 29);
            this.sysPageNavigatorTabularView.TabIndex = 2;
            // 
            // DeletedTabItem
            // 
            this.DeletedTabItem.AttachedControl = this.superTabControlPanel3;
            this.DeletedTabItem.Name = "DeletedTabItem";
            this.DeletedTabItem.Tag = "DeletedTab";
            this.DeletedTabItem.Text = "Deleted";
            this.DeletedTabItem.Click += new System.EventHandler(this.DeletedTabItem_Click);
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.DeletedPnl);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            // 
            // DeletedPnl
            // 
            this.DeletedPnl.Controls.Add(this.tlpDeletedTab);
            this.DeletedPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeletedPnl.Name = "DeletedPnl";
            this.DeletedPnl.TabIndex = 0;
            // 
            // tlpDeletedTab
            // 
            this.tlpDeletedTab.ColumnCount = 1;
            this.tlpDeletedTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeletedTab.Controls.Add(this.pnlDeletedTabRow, 0, 0);
            this.tlpDeletedTab.Controls.Add(this.pnlForTreeListView, 0, 1);
            this.tlpDeletedTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDeletedTab.Name = "tlpDeletedTab";
            this.tlpDeletedTab.RowCount = 2;
            this.tlpDeletedTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpDeletedTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeletedTab.TabIndex = 0;
            // 
            // pnlDeletedTabRow
            // 
            this.pnlDeletedTabRow.Controls.Add(this.panel3);
            this.pnlDeletedTabRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeletedTabRow.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDeletedTabRow.Name = "pnlDeletedTabRow";
            this.pnlDeletedTabRow.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnExportDeletePDF);
            this.panel3.Controls.Add(this.btnExportDeleteCSV);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(130, 34);
            this.panel3.TabIndex = 0;
            // 
            // btnExportDeletePDF
            // 
            this.btnExportDeletePDF.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportDeletePDF.Enabled = false;
            this.btnExportDeletePDF.Image = global::SQLiteForensicExplorer.Properties.Resources.EXPORT_PDF;
            this.btnExportDeletePDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportDeletePDF.Name = "btnExportDeletePDF";
            this.btnExportDeletePDF.Size = new System.Drawing.Size(60, 28);
            this.btnExportDeletePDF.TabIndex = 0;
            this.btnExportDeletePDF.Text = "PDF";
            this.btnExportDeletePDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportDeletePDF.Click += new System.EventHandler(this.btnExportDeletePDF_Click);
            // 
            // btnExportDeleteCSV
            // 
            this.btnExportDeleteCSV.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportDeleteCSV.Enabled = false;
            this.btnExportDeleteCSV.Image = global::SQLiteForensicExplorer.Properties.Resources.EXPORT_CSV;
            this.btnExportDeleteCSV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportDeleteCSV.Name = "btnExportDeleteCSV";
            this.btnExportDeleteCSV.Size = new System.Drawing.Size(60, 28);
            this.btnExportDeleteCSV.TabIndex = 1;
            this.btnExportDeleteCSV.Text = "CSV";
            this.btnExportDeleteCSV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportDeleteCSV.Click += new System.EventHandler(this.btnExportDeleteCSV_Click);
            // 
            // pnlForTreeListView
            // 
            this.pnlForTreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForTreeListView.Name = "pnlForTreeListView";
            this.pnlForTreeListView.TabIndex = 1;
            // 
            // SecureDeleteTabItem
            // 
            this.SecureDeleteTabItem.AttachedControl = this.superTabControlPanel4;
            this.SecureDeleteTabItem.Name = "SecureDeleteTabItem";
            this.SecureDeleteTabItem.Tag = "SecuredDeleteTab";
            this.SecureDeleteTabItem.Text = "Secure Deleted";
            this.SecureDeleteTabItem.Click += new System.EventHandler(this.SecureDeleteTabItem_Click);
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.SecuredDeletePnl);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            // 
            // SecuredDeletePnl
            // 
            this.SecuredDeletePnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SecuredDeletePnl.Name = "SecuredDeletePnl";
            this.SecuredDeletePnl.TabIndex = 0;
            // 
            // SearchTabItem
            // 
            this.SearchTabItem.AttachedControl = this.superTabControlPanel5;
            this.SearchTabItem.Name = "SearchTabItem";
            this.SearchTabItem.Tag = "SearchResultTab";
            this.SearchTabItem.Text = "Search Result";
            this.SearchTabItem.Visible = false;
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.pnlSearchResultView);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            // 
            // pnlSearchResultView
            // 
            this.pnlSearchResultView.Controls.Add(this.tableLayoutPanel1);
            this.pnlSearchResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchResultView.Name = "pnlSearchResultView";
            this.pnlSearchResultView.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSearchResultTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlForSearchTreeList, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlSearchResultTop
            // 
            this.pnlSearchResultTop.Controls.Add(this.btnBack);
            this.pnlSearchResultTop.Controls.Add(this.btnExportSearchPDF);
            this.pnlSearchResultTop.Controls.Add(this.btnExportSearchCSV);
            this.pnlSearchResultTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchResultTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSearchResultTop.Name = "pnlSearchResultTop";
            this.pnlSearchResultTop.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSearchResultTop.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBack.FocusCuesEnabled = false;
            this.btnBack.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 28);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnExportSearchPDF
            // 
            this.btnExportSearchPDF.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportSearchPDF.Enabled = false;
            this.btnExportSearchPDF.Image = global::SQLiteForensicExplorer.Properties.Resources.EXPORT_PDF;
            this.btnExportSearchPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportSearchPDF.Name = "btnExportSearchPDF";
            this.btnExportSearchPDF.Size = new System.Drawing.Size(60, 28);
            this.btnExportSearchPDF.TabIndex = 1;
            this.btnExportSearchPDF.Text = "PDF";
            this.btnExportSearchPDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportSearchPDF.Click += new System.EventHandler(this.btnExportSearchPDF_Click);
            // 
            // btnExportSearchCSV
            // 
            this.btnExportSearchCSV.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportSearchCSV.Enabled = false;
            this.btnExportSearchCSV.Image = global::SQLiteForensicExplorer.Properties.Resources.EXPORT_CSV;
            this.btnExportSearchCSV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportSearchCSV.Name = "btnExportSearchCSV";
            this.btnExportSearchCSV.Size = new System.Drawing.Size(60, 28);
            this.btnExportSearchCSV.TabIndex = 2;
            this.btnExportSearchCSV.Text = "CSV";
            this.btnExportSearchCSV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportSearchCSV.Click += new System.EventHandler(this.btnExportSearchCSV_Click);
            // 
            // pnlForSearchTreeList
            // 
            this.pnlForSearchTreeList.Controls.Add(this.dataGridViewForSearch);
            this.pnlForSearchTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForSearchTreeList.Name = "pnlForSearchTreeList";
            this.pnlForSearchTreeList.TabIndex = 1;
            // 
            // dataGridViewForSearch
            // 
            this.dataGridViewForSearch.AllowUserToAddRows = false;
            this.dataGridViewForSearch.AllowUserToDeleteRows = false;
            this.dataGridViewForSearch.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewForSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewForSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbxColumnSearch});
            this.dataGridViewForSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewForSearch.Name = "dataGridViewForSearch";
            this.dataGridViewForSearch.RowHeadersVisible = false;
            this.dataGridViewForSearch.TabIndex = 0;
            this.dataGridViewForSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewForSearch_CellClick);
            this.dataGridViewForSearch.Click += new System.EventHandler(this.dataGridViewForSearch_Click);
            // 
            // chbxColumnSearch
            // 
            this.chbxColumnSearch.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.chbxColumnSearch.Frozen = true;
            this.chbxColumnSearch.HeaderText = "";
            this.chbxColumnSearch.Name = "chbxColumnSearch";
            this.chbxColumnSearch.ReadOnly = true;
            this.chbxColumnSearch.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.chbxColumnSearch.Width = 30;
            // 
            // QueryEditorTabItem
            // 
            this.QueryEditorTabItem.AttachedControl = this.QueryControlPnl;
            this.QueryEditorTabItem.Name = "QueryEditorTabItem";
            this.QueryEditorTabItem.Tag = "SQLEditorTab";
            this.QueryEditorTabItem.Text = "SQL Editor";
            this.QueryEditorTabItem.Click += new System.EventHandler(this.QueryEditorTabItem_Click);
            // 
            // QueryControlPnl
            // 
            this.QueryControlPnl.Controls.Add(this.tlpQueryEditor);
            this.QueryControlPnl.Name = "QueryControlPnl";
            // 
            // tlpQueryEditor
            // 
            this.tlpQueryEditor.ColumnCount = 1;
            this.tlpQueryEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQueryEditor.Controls.Add(this.pnlQueryMenuItems, 0, 0);
            this.tlpQueryEditor.Controls.Add(this.panel5, 0, 1);
            this.tlpQueryEditor.Controls.Add(this.pnlQueryResult, 0, 2);
            this.tlpQueryEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpQueryEditor.Name = "tlpQueryEditor";
            this.tlpQueryEditor.RowCount = 3;
            this.tlpQueryEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpQueryEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpQueryEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpQueryEditor.TabIndex = 0;
            // 
            // pnlQueryMenuItems
            // 
            this.pnlQueryMenuItems.Controls.Add(this.QueryMenuStrip);
            this.pnlQueryMenuItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQueryMenuItems.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQueryMenuItems.Name = "pnlQueryMenuItems";
            this.pnlQueryMenuItems.TabIndex = 0;
            // 
            // QueryMenuStrip
            // 
            this.QueryMenuStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueryMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExcuteMenuItem,
            this.AddQueryMenuItem,
            this.SaveQueryMenuItem,
            this.OpenQueryMenuItems});
            this.QueryMenuStrip.Name = "QueryMenuStrip";
            this.QueryMenuStrip.TabIndex = 0;
            // 
            // ExcuteMenuItem
            // 
            this.ExcuteMenuItem.Name = "ExcuteMenuItem";
            this.ExcuteMenuItem.Text = "Execute";
            this.ExcuteMenuItem.Click += new System.EventHandler(this.ExcuteMenuItem_Click);
            // 
            // AddQueryMenuItem
            // 
            this.AddQueryMenuItem.Name = "AddQueryMenuItem";
            this.AddQueryMenuItem.Text = "Add Query";
            this.AddQueryMenuItem.Click += new System.EventHandler(this.AddQueryMenuItem_Click);
            // 
            // SaveQueryMenuItem
            // 
            this.SaveQueryMenuItem.Name = "SaveQueryMenuItem";
            this.SaveQueryMenuItem.Text = "Save Query";
            this.SaveQueryMenuItem.Click += new System.EventHandler(this.SaveQueryMenuItem_Click);
            // 
            // OpenQueryMenuItems
            // 
            this.OpenQueryMenuItems.Name = "OpenQueryMenuItems";
            this.OpenQueryMenuItems.Text = "Open Query";
            this.OpenQueryMenuItems.Click += new System.EventHandler(this.OpenQueryMenuItems_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.QueryTabControl);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 1;
            // 
            // QueryTabControl
            // 
            this.QueryTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueryTabControl.Name = "QueryTabControl";
            this.QueryTabControl.TabIndex = 0;
            this.QueryTabControl.Tabs.AddRange(new DevComponents.DotNetBar.SuperTabItem[] {
            this.QueryTabItem});
            this.QueryTabControl.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.QueryTabControl_SelectedTabChanged);
            // 
            // QueryTabItem
            // 
            this.QueryTabItem.AttachedControl = this.superTabControlPanel6;
            this.QueryTabItem.Name = "QueryTabItem";
            this.QueryTabItem.Text = "Query";
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Controls.Add(this.queryEditorCntrl1);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            // 
            // queryEditorCntrl1
            // 
            this.queryEditorCntrl1.BackColor = System.Drawing.Color.White;
            this.queryEditorCntrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryEditorCntrl1.Name = "queryEditorCntrl1";
            this.queryEditorCntrl1.TabIndex = 0;
            // 
            // pnlQueryResult
            // 
            this.pnlQueryResult.Controls.Add(this.tlpQueryResult);
            this.pnlQueryResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQueryResult.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQueryResult.Name = "pnlQueryResult";
            this.pnlQueryResult.TabIndex = 2;
            // 
            // tlpQueryResult
            // 
            this.tlpQueryResult.ColumnCount = 1;
            this.tlpQueryResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQueryResult.Controls.Add(this.pnlForResultGridMenuItems, 0, 0);
            this.tlpQueryResult.Controls.Add(this.sysDataGridSQLite1, 0, 1);
            this.tlpQueryResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpQueryResult.Name = "tlpQueryResult";
            this.tlpQueryResult.RowCount = 2;
            this.tlpQueryResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpQueryResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQueryResult.TabIndex = 0;
            // 
            // pnlForResultGridMenuItems
            // 
            this.pnlForResultGridMenuItems.Controls.Add(this.lblResultGrid);
            this.pnlForResultGridMenuItems.Controls.Add(this.btnPrevPageRecords);
            this.pnlForResultGridMenuItems.Controls.Add(this.btnNextPageRecord);
            this.pnlForResultGridMenuItems.Controls.Add(this.btnPDF);
            this.pnlForResultGridMenuItems.Controls.Add(this.btnCSV);
            this.pnlForResultGridMenuItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForResultGridMenuItems.Margin = new System.Windows.Forms.Padding(0);
            this.pnlForResultGridMenuItems.Name = "pnlForResultGridMenuItems";
            this.pnlForResultGridMenuItems.Padding = new System.Windows.Forms.Padding(2);
            this.pnlForResultGridMenuItems.TabIndex = 0;
            // 
            // lblResultGrid
            // 
            this.lblResultGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblResultGrid.Name = "lblResultGrid";
            this.lblResultGrid.Size = new System.Drawing.Size(150, 28);
            this.lblResultGrid.TabIndex = 0;
            this.lblResultGrid.Text = "Query Result";
            this.lblResultGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrevPageRecords
            // 
            this.btnPrevPageRecords.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrevPageRecords.Enabled = false;
            this.btnPrevPageRecords.FocusCuesEnabled = false;
            this.btnPrevPageRecords.Image = global::SQLiteForensicExplorer.Properties.Resources.PREVIOUS_PAGE_NAVIGATE;
            this.btnPrevPageRecords.Name = "btnPrevPageRecords";
            this.btnPrevPageRecords.Size = new System.Drawing.Size(35, 28);
            this.btnPrevPageRecords.TabIndex = 1;
            this.btnPrevPageRecords.Tooltip = "Previous 500 records";
            this.btnPrevPageRecords.Click += new System.EventHandler(this.btnPrevPageRecords_Click);
            // 
            // btnNextPageRecord
            // 
            this.btnNextPageRecord.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNextPageRecord.Enabled = false;
            this.btnNextPageRecord.FocusCuesEnabled = false;
            this.btnNextPageRecord.Image = global::SQLiteForensicExplorer.Properties.Resources.NEXT_PAGE_NAVIGETE;
            this.btnNextPageRecord.Name = "btnNextPageRecord";
            this.btnNextPageRecord.Size = new System.Drawing.Size(35, 28);
            this.btnNextPageRecord.TabIndex = 2;
            this.btnNextPageRecord.Tooltip = "Next 500 records";
            this.btnNextPageRecord.Click += new System.EventHandler(this.btnNextPageRecord_Click);
            // 
            // btnPDF
            // 
            this.btnPDF.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPDF.Enabled = false;
            this.btnPDF.Image = global::SQLiteForensicExplorer.Properties.Resources.EXPORT_PDF;
            this.btnPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(60, 28);
            this.btnPDF.TabIndex = 3;
            this.btnPDF.Text = "PDF";
            this.btnPDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // btnCSV
            // 
            this.btnCSV.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCSV.Enabled = false;
            this.btnCSV.Image = global::SQLiteForensicExplorer.Properties.Resources.EXPORT_CSV;
            this.btnCSV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCSV.Name = "btnCSV";
            this.btnCSV.Size = new System.Drawing.Size(60, 28);
            this.btnCSV.TabIndex = 4;
            this.btnCSV.Text = "CSV";
            this.btnCSV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCSV.Click += new System.EventHandler(this.btnCSV_Click);
            // 
            // sysDataGridSQLite1
            // 
            this.sysDataGridSQLite1.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridSQLite1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridSQLite1.Name = "sysDataGridSQLite1";
            this.sysDataGridSQLite1.RowHeadersVisible = false;
            this.sysDataGridSQLite1.TabIndex = 1;
            this.sysDataGridSQLite1.CellClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs>(this.sysDataGridSQLite1_CellClick);
            this.sysDataGridSQLite1.CellDoubleClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellDoubleClickEventArgs>(this.sysDataGridSQLite1_CellDoubleClick);
            this.sysDataGridSQLite1.event_LoadVirtulRow_Gridview += new SysDataGridSQLite.SysDataGridSQLite.LoadVirtulRow_Gridview(this.sysDataGridSQLite1_event_LoadVirtulRow_Gridview);
            // 
            // QueryResultTabItem
            // 
            this.QueryResultTabItem.Name = "QueryResultTabItem";
            this.QueryResultTabItem.Text = "Query Result";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // SysTabView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SysTabView";
            this.Size = new System.Drawing.Size(763, 491);
            this.Load += new System.EventHandler(this.TabView_Load);
            this.tlpMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabControlPanel.ResumeLayout(false);
            this.PropertiesPnl.ResumeLayout(false);
            this.tlpForProperty.ResumeLayout(false);
            this.pnlHeaderProperties.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.HexViewPnl.ResumeLayout(false);
            this.tlpForHexView.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pnlForHexMenu.ResumeLayout(false);
            this.pnlForHexMenu.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlForRecordIteration.ResumeLayout(false);
            this.tlpHexControls.ResumeLayout(false);
            this.pnlForHexControl.ResumeLayout(false);
            this.tlpHexPageNavigation.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlNormalCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbNormalCode)).EndInit();
            this.pnlDeletedCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeletedCode)).EndInit();
            this.pnlSecuredCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSecuredCode)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbUnAllocated)).EndInit();
            this.superTabControlPanel2.ResumeLayout(false);
            this.TabularPnl.ResumeLayout(false);
            this.tlpForTabular.ResumeLayout(false);
            this.tlpHeaderTabelTab.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlForGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDotNetBarDataGridView1)).EndInit();
            this.superTabControlPanel3.ResumeLayout(false);
            this.DeletedPnl.ResumeLayout(false);
            this.tlpDeletedTab.ResumeLayout(false);
            this.pnlDeletedTabRow.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.pnlSearchResultView.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlSearchResultTop.ResumeLayout(false);
            this.pnlForSearchTreeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewForSearch)).EndInit();
            this.QueryControlPnl.ResumeLayout(false);
            this.tlpQueryEditor.ResumeLayout(false);
            this.pnlQueryMenuItems.ResumeLayout(false);
            this.pnlQueryMenuItems.PerformLayout();
            this.QueryMenuStrip.ResumeLayout(false);
            this.QueryMenuStrip.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.QueryTabControl.ResumeLayout(false);
            this.superTabControlPanel6.ResumeLayout(false);
            this.pnlQueryResult.ResumeLayout(false);
            this.tlpQueryResult.ResumeLayout(false);
            this.pnlForResultGridMenuItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridSQLite1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
