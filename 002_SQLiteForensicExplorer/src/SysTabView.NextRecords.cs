/*
 * Moves the hex view and record cursor forward when the Next-records button is clicked. The branch
 * taken depends on two things: the record kind text of the selected menu item ("NORMAL",
 * "DELETED", "SECURRED" or "UNALLOCATED") and the tree node type (database, table or journal).
 * When GetSpecifiedRecords already returns records of the chosen kind, the per-kind cursor is
 * stepped with SelectNextPosition. When it returns none, a BackgroundWorker read runs behind a
 * modal wait dialog and the query is repeated; if it is still empty, two other kinds are tried in
 * turn, and failing those GetRecordsFromCurrentTable takes over. Otherwise the page holding the
 * first record key is shown in the hex viewer, highlighted, and described in m_objPageInfo and the
 * navigator. The three record cursors, m_objPageInfo, the wait dialog field and the stored current
 * page number are state shared with the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using Common = SQLiteForensicExplorer.Common;


using Logger;
using HexViewer;
using Forensic.FileCommon;
using FileItems;

using Resource = System.Resources.ResourceManager;
using Manager = SQLiteForensicExplorer.Presenter.Manager;
using SQLiteForensicExplorer.View;


using DevComponents.DotNetBar.SuperGrid;
using SQLiteReader;
using SQLiteForensicExplorer.Common;
using System.Linq;
using System.Reflection;

namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {

        /// <summary>
        /// NoInlining keeps this handler a real frame on the stack, so MethodBase.GetCurrentMethod
        /// in the catch block reports this method's own name to the logger and not the name of a
        /// caller it was folded into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNextRecords_Click(object sender, EventArgs e)
        {

            // The image swap happens before the try block, so the Next and Prev images change on
            // every click, even when a later step throws and only a log entry results.
            btnNextRecords.Image = global::SQLiteForensicExplorer.Properties.Resources.RECORD_NEXT_2;
            btnPrevRecords.Image = global::SQLiteForensicExplorer.Properties.Resources.RECORD_PREV_1;

            // Prev is enabled on every click, whichever record kind or node type branch runs
            // afterwards and whether or not any record is found.
            btnPrevRecords.Enabled = true;

            // Holds the records of one kind keyed by a ulong. The page arithmetic further down
            // divides each key by the page size, so a key is treated as a byte offset into the
            // file being viewed.
            Dictionary<ulong, RecordLengInfo> objRecordInfos = null;

            // The ID info is captured once and handed to every GetSpecifiedRecords call and to the
            // worker parameters, so every branch works against the same node identity.
            SQLiteForensicExplorer.Common.IDInfo objIDInfo = null;

            // The table ID is only used to narrow lookups in the TABLENODE branches. Database and
            // journal branches pass null in its place.
            string strTableID = null;

            try
            {

                // These reads walk a chain of DTO fields. If the tree DTO or the current node info
                // is null, the NullReferenceException ends up in the catch block below and is only
                // logged.
                objIDInfo = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_objIDInfo;

                // The node ID of the selected tree node is used as the table ID for table-scoped
                // lookups and for the worker parameters.
                strTableID = m_objViewDTO.m_objSysTreeViewDTO.m_strNodeID;

                // A new worker is created on every click, even though it is started only on the
                // paths where the first lookup finds no records. Handlers therefore never pile up
                // on one instance across clicks.
                BackgroundWorker objWorkerForReadData = new BackgroundWorker();

                // DoWork receives the ReadHexThreadParams passed to RunWorkerAsync below, so
                // whatever it reads is steered by the record type, node type and optional table ID
                // set in each branch.
                objWorkerForReadData.DoWork += new DoWorkEventHandler(objWorkerForReadData_DoWork);

                // BackgroundWorker raises RunWorkerCompleted through the synchronization context
                // captured when the worker starts, which here is the UI thread. The completion
                // handler can therefore touch controls such as the wait dialog.
                objWorkerForReadData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objWorkerForReadData_RunWorkerCompleted);

                // The menu item's text picks the branch. A null objSelectedMenuItem throws and is
                // logged. Text that matches none of the four cases falls out of the switch with
                // nothing done beyond the button changes above.
                string strRecordKind = objSelectedMenuItem.ToString();

                if (strRecordKind != null)
                {
                    // The case labels are compared as exact, case-sensitive strings, and
                    // "SECURRED" must be matched with that spelling.
                    switch (strRecordKind)
                    {

                        // For normal records the cursor is m_NormalRecordPos. Records are walked
                        // in the order GetSpecifiedRecords returns them, with no re-sorting,
                        // unlike the deleted and "SECURRED" branches.
                        case "NORMAL":
                            // Only the three listed node types are handled. Any other node type
                            // leaves this inner switch without touching the view or the cursor.
                            switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                            {

                                // For a database node the table ID argument is null, so the lookup
                                // is not restricted to one table.
                                case Common.Enumerators.NodeTypes.DATABASENODE:

                                    // A first lookup of active records. A non-empty result sends
                                    // control straight to the else branch, which only moves the
                                    // cursor and does not reload or redraw the page.
                                    objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);
                                    // An empty set means nothing of this kind is available for the
                                    // node yet. The steps below start the background read, wait
                                    // for it, and then work out which page to show.
                                    if (objRecordInfos.Count == 0)
                                    {

                                        // The worker learns the node type through PageNextInfo.
                                        // Here it is the database node type.
                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.DATABASENODE;

                                        // The parameter object bundles the node identity, the
                                        // page-next info and the record type, and it is the only
                                        // argument RunWorkerAsync passes to DoWork.
                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        // The record type given to the worker matches the kind
                                        // being looked up in this branch, here active records.
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.ACTIVE;

                                        // The dialog is kept in a field, not a local, so other
                                        // members of the partial class can reach the instance that
                                        // is currently showing.
                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        // The same localized loading text fills the window title,
                                        // the header label and the message label. It is looked up
                                        // three times with the application language from
                                        // ResourceMapper.
                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        // The worker must be started before ShowDialog. ShowDialog
                                        // does not return until the dialog closes, so starting the
                                        // worker after it would leave the read undone while the
                                        // dialog is open.
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        // ShowDialog blocks this handler but keeps pumping UI
                                        // messages, so RunWorkerCompleted can still be delivered
                                        // on the UI thread while the dialog is up. The code that
                                        // follows runs only after the dialog has been closed.
                                        m_objSysWaitProgressView.ShowDialog();
                                        // The dialog is disposed once it closes. The field still
                                        // refers to the disposed instance until the next load path
                                        // assigns a new one.
                                        m_objSysWaitProgressView.Dispose();

                                        // The same active-record query is repeated now that the
                                        // background read has had its chance to run. Its result
                                        // decides whether a fallback kind is needed.
                                        objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                        // blnIsFromDArray records whether the set about to be
                                        // shown came from a fallback kind. When it did, the page
                                        // is still displayed, but the normal-record cursor is not
                                        // stepped, because the records are not normal ones.
                                        System.Boolean blnIsFromDArray = false;

                                        // intShowPageNo is assigned from the first record key
                                        // further down. The 0 here is only a starting value.
                                        System.Int32 intShowPageNo = 0;
                                        // For normal records the fallback order is deleted first,
                                        // then unallocated. Each fallback is tried only when the
                                        // one before it came back empty.
                                        if (objRecordInfos.Count == 0)
                                        {

                                            // Fallback lookups in this branch pass null as the
                                            // table ID, so they search the whole database.
                                            objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);

                                            if (objRecordInfos.Count == 0)
                                                objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.UNALLOCATED);

                                            // The flag is set whichever fallback produced records,
                                            // and also when both fail. In the all-empty case the
                                            // method returns just below, so the flag is never
                                            // read.
                                            blnIsFromDArray = true;

                                            // If no kind produced records,
                                            // GetRecordsFromCurrentTable handles the click. The
                                            // early return skips all page display and cursor work
                                            // below.
                                            if (objRecordInfos.Count == 0)
                                            {
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }

                                        }

                                        // The page size is both the divisor for turning a key into
                                        // a page number and the length of the byte window shown. A
                                        // value of 0 would make the division throw, which the
                                        // catch block would log.
                                        System.Int32 dbPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        // The file path of the current node is what the hex viewer
                                        // opens when it reads the page.
                                        System.String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        // By this point the set is non-empty, because the empty
                                        // case returned above. The block below therefore runs on
                                        // every path that reaches it.
                                        if (objRecordInfos.Count > 0)
                                        {

                                            // The loop body breaks after the first key, so only
                                            // the first key in the dictionary's enumeration order
                                            // decides which page is shown. The other keys are only
                                            // used when highlighting and cursor stepping.
                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // In a journal the page number is (key − 516) /
                                                // (pageSize + 8) + 1, using integer division.
                                                // Elsewhere it is key / pageSize. Example with page
                                                // size 4096 and key 9000: journal gives 8484 / 4104
                                                // = 2, plus 1 = page 3. A non-journal file gives
                                                // 9000 / 4096 = page 2.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(dbPageSize + 8) + 1 : lngRecID / (UInt64)dbPageSize);
                                                break;

                                            }


                                            // The seek position is the first byte of the chosen
                                            // page. It is worked out backwards from the page
                                            // number, so the window shown always starts on a page
                                            // boundary, not at the record itself.
                                            System.UInt64 ulngSeekPosition = 0;

                                            // This is the inverse of the page formula above.
                                            // Continuing the example, a journal gives 516 + (3 −
                                            // 1) × 4104 = 8724, a window that contains key 9000
                                            // (8724 ≤ 9000 < 12828). A non-journal file gives 2 ×
                                            // 4096 = 8192. The Int64 casts keep page × size from
                                            // overflowing Int32 when the page number is large.
                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (dbPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * dbPageSize);

                                            // Highlight positions held by the hex viewer are
                                            // cleared before the new page is loaded, so marks from
                                            // the previously shown page are not carried over to
                                            // this one.
                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            // Loads exactly one page of bytes, pageSize long,
                                            // starting at the seek position in the node's file,
                                            // using the current-position mode of the hex viewer.
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, dbPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                // The property grid is bound to the shared
                                                // m_objPageInfo object. Its PAGE_ fields are
                                                // rewritten a few lines below, after this Update
                                                // call.
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            // The record info table comes from the manager. When
                                            // it is null, highlighting is skipped and the page is
                                            // still shown.
                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);

                                            // The unallocated region is looked for inside the byte
                                            // range from the page start to one page size later. In
                                            // the example that range is 8192 to 12288.
                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)dbPageSize);

                                            // The displayed page number comes from CalculatePageNo
                                            // applied to the seek offset. It is computed
                                            // separately from intShowPageNo and stored as a
                                            // string.
                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, dbPageSize)).ToString();

                                            // The size, start and end strings describe the same
                                            // window passed to the hex viewer. The end offset is
                                            // start plus page size, for example 8192 + 4096 =
                                            // 12288.
                                            m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)dbPageSize).ToString();

                                            // The navigator is given the same page number text
                                            // that the property grid shows.
                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            // The normal-record cursor moves only when the records
                                            // really are normal ones. Unlike the else branch
                                            // below, it is not clamped to 0 first on this path.
                                            if (!blnIsFromDArray)
                                                SelectNextPosition(objRecordInfos, ref m_NormalRecordPos, "Next");

                                            // The page number is saved in the hex-view DTO. The
                                            // "UNALLOCATED" branch later reads it back as the page
                                            // to step from.
                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }
                                    else
                                    {

                                        // A negative cursor is raised to 0 before stepping. For
                                        // example, −1 becomes 0, so SelectNextPosition starts from
                                        // the first entry.
                                        if (m_NormalRecordPos < 0) m_NormalRecordPos = 0;

                                        // Records were already available, so only the cursor
                                        // moves. The page is not recomputed or redrawn here, and
                                        // any change to the view happens inside
                                        // SelectNextPosition.
                                        SelectNextPosition(objRecordInfos, ref m_NormalRecordPos, "Next");

                                    }

                                    break;

                                // For a table node both the first lookup and the repeated lookup
                                // are limited to the selected table ID.
                                case Common.Enumerators.NodeTypes.TABLENODE:

                                    objRecordInfos = GetSpecifiedRecords(strTableID, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                    if (objRecordInfos.Count == 0)
                                    {

                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        // The worker is told that a table node is selected, which
                                        // differs from the database and journal branches.
                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.TABLENODE;

                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.ACTIVE;
                                        // The table ID goes to the worker as well, so the
                                        // background read is scoped to the same table as the
                                        // lookups.
                                        objReadHexThreadParams.m_strTableID = strTableID;

                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        m_objSysWaitProgressView.ShowDialog();
                                        m_objSysWaitProgressView.Dispose();

                                        // The repeated lookup stays table-scoped. Only the
                                        // fallback lookups below widen the search to the whole
                                        // database.
                                        objRecordInfos = GetSpecifiedRecords(strTableID, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);



                                        System.Boolean blnIsFromDArray = false;

                                        System.Int32 intShowPageNo = 0;

                                        if (objRecordInfos.Count == 0)
                                        {

                                            // The fallbacks pass null, not strTableID. A table
                                            // with no active records can therefore display deleted
                                            // or unallocated records found anywhere in the
                                            // database.
                                            objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);

                                            if (objRecordInfos.Count == 0)
                                                objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.UNALLOCATED);

                                            blnIsFromDArray = true;

                                            if (objRecordInfos.Count == 0)
                                            {
                                                // When even the database-wide fallbacks are empty,
                                                // control passes to GetRecordsFromCurrentTable and
                                                // the method ends.
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }
                                        }

                                        // Same page size source as the database branch, kept here
                                        // under a different local name.
                                        Int32 intDBPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        if (objRecordInfos.Count > 0)
                                        {
                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // Example with page size 1024 and key 5000: a
                                                // journal gives (5000 − 516) / 1032 = 4, plus 1 =
                                                // page 5. A non-journal file gives 5000 / 1024 =
                                                // page 4.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(intDBPageSize + 8) + 1 : lngRecID / (UInt64)intDBPageSize);
                                                break;

                                            }

                                            UInt64 ulngSeekPosition = 0;


                                            // With the example numbers, a journal seek is 516 + 4
                                            // × 1032 = 4644, which puts key 5000 inside the window
                                            // 4644–5676. A non-journal seek is 4 × 1024 = 4096.
                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (intDBPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * intDBPageSize);

                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, intDBPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);


                                            // The unallocated search window matches the hex window
                                            // exactly, from the seek offset to seek plus one page.
                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)intDBPageSize);

                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, intDBPageSize)).ToString();
                                            m_objPageInfo.PAGE_SIZE = intDBPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)intDBPageSize).ToString();

                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            // As in the database branch, records borrowed from
                                            // another kind show their page but leave
                                            // m_NormalRecordPos unchanged.
                                            if (!blnIsFromDArray)
                                                SelectNextPosition(objRecordInfos, ref m_NormalRecordPos, "Next");

                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }
                                    else
                                    {

                                        // This else branch is identical to the database node's:
                                        // clamp the normal cursor at 0, then step it forward.
                                        if (m_NormalRecordPos < 0) m_NormalRecordPos = 0;

                                        SelectNextPosition(objRecordInfos, ref m_NormalRecordPos, "Next");

                                    }

                                    break;

                                // A journal node runs the same steps as a database node. Whether
                                // the journal page formula applies is decided by m_DataBaseType,
                                // not by this node type.
                                case Common.Enumerators.NodeTypes.JOURNAL:

                                    objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                    if (objRecordInfos.Count == 0)
                                    {

                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        // The worker is given the database node type even though a
                                        // journal node is selected.
                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.DATABASENODE;

                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.ACTIVE;

                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        m_objSysWaitProgressView.ShowDialog();
                                        m_objSysWaitProgressView.Dispose();

                                        objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                        System.Boolean blnIsFromDArray = false;

                                        System.Int32 intShowPageNo = 0;
                                        if (objRecordInfos.Count == 0)
                                        {

                                            // Same fallback order as the other normal branches,
                                            // deleted and then unallocated, searched
                                            // database-wide.
                                            objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);

                                            if (objRecordInfos.Count == 0)
                                                objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.UNALLOCATED);

                                            blnIsFromDArray = true;

                                            if (objRecordInfos.Count == 0)
                                            {
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }

                                        }

                                        System.Int32 dbPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        System.String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        if (objRecordInfos.Count > 0)
                                        {

                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // A key of exactly 516 in a journal gives (0) /
                                                // (pageSize + 8) + 1 = page 1, and the seek below
                                                // gives 516 + 0 = 516, so the window starts at that
                                                // key.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(dbPageSize + 8) + 1 : lngRecID / (UInt64)dbPageSize);
                                                break;

                                            }


                                            System.UInt64 ulngSeekPosition = 0;

                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (dbPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * dbPageSize);

                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, dbPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);

                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)dbPageSize);

                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, dbPageSize)).ToString();

                                            m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)dbPageSize).ToString();

                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            // Fallback records again skip cursor movement, so
                                            // m_NormalRecordPos keeps its value for the next
                                            // click.
                                            if (!blnIsFromDArray)
                                                SelectNextPosition(objRecordInfos, ref m_NormalRecordPos, "Next");

                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }
                                    else
                                    {

                                        // The journal branch shares m_NormalRecordPos with the
                                        // database and table branches, so one position carries
                                        // over between node types.
                                        if (m_NormalRecordPos < 0) m_NormalRecordPos = 0;

                                        SelectNextPosition(objRecordInfos, ref m_NormalRecordPos, "Next");

                                    }

                                    break;
                            }

                            break;

                        // Deleted records use m_DeletedRecordPos, and the cursor steps over a copy
                        // of the set sorted by key from highest to lowest.
                        case "DELETED":

                            switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                            {

                                case Common.Enumerators.NodeTypes.DATABASENODE:

                                    // The first lookup asks for deleted records database-wide. A
                                    // non-empty result goes to the else branch, which only sorts
                                    // and steps.
                                    objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);
                                    if (objRecordInfos.Count == 0)
                                    {

                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.DATABASENODE;

                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        // The worker is told to read deleted records, matching
                                        // this branch's kind.
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.DELETED;

                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        m_objSysWaitProgressView.ShowDialog();
                                        m_objSysWaitProgressView.Dispose();

                                        // The deleted lookup is repeated after the wait dialog
                                        // closes, and its result decides whether fallbacks are
                                        // needed.
                                        objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);

                                        System.Boolean blnIsFromDArray = false;

                                        System.Int32 intShowPageNo = 0;
                                        if (objRecordInfos.Count == 0)
                                        {

                                            // For deleted records the fallback order is active
                                            // first, then unallocated, both searched
                                            // database-wide.
                                            objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                            if (objRecordInfos.Count == 0)
                                                objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.UNALLOCATED);

                                            blnIsFromDArray = true;

                                            if (objRecordInfos.Count == 0)
                                            {
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }

                                        }

                                        System.Int32 dbPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        System.String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        if (objRecordInfos.Count > 0)
                                        {

                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // The page is taken from the first key of the
                                                // unsorted set, not from the highest key. The page
                                                // shown can therefore differ from the record the
                                                // sorted cursor points at.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(dbPageSize + 8) + 1 : lngRecID / (UInt64)dbPageSize);
                                                break;

                                            }


                                            System.UInt64 ulngSeekPosition = 0;

                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (dbPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * dbPageSize);

                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, dbPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);

                                            // When the first key falls in page 0, the Next button
                                            // is enabled explicitly. For example, with page size
                                            // 4096 and key 100 in a non-journal file, 100 / 4096 =
                                            // 0. Only the deleted database and journal branches do
                                            // this.
                                            if (intShowPageNo == 0)
                                                EnabledNextButton(true);

                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)dbPageSize);

                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, dbPageSize)).ToString();

                                            m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)dbPageSize).ToString();

                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            if (!blnIsFromDArray)
                                            {
                                                // Builds a copy whose entries are inserted from
                                                // highest key to lowest, for example keys 300, 9000
                                                // and 4200 become 9000, 4200 and 300, and that copy
                                                // is what SelectNextPosition walks with
                                                // m_DeletedRecordPos.
                                                Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                                SelectNextPosition(objSortedRecordInfos, ref m_DeletedRecordPos, "Next");
                                            }

                                            // The page number is saved for later "UNALLOCATED"
                                            // clicks, as in the normal branches.
                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }
                                    else
                                    {

                                        // The deleted cursor is clamped at 0 before stepping, just
                                        // as the normal cursor is.
                                        if (m_DeletedRecordPos < 0) m_DeletedRecordPos = 0;

                                        // A fresh sorted copy is built on every click, because the
                                        // set from GetSpecifiedRecords is not sorted, so the
                                        // cursor always indexes the same highest-to-lowest order.
                                        Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                        SelectNextPosition(objSortedRecordInfos, ref m_DeletedRecordPos, "Next");

                                    }

                                    break;

                                // The table-scoped deleted branch has no fallback kinds. If the
                                // repeated lookup is empty, it goes straight to
                                // GetRecordsFromCurrentTable.
                                case Common.Enumerators.NodeTypes.TABLENODE:

                                    // The lookup is limited to the selected table's deleted
                                    // records.
                                    objRecordInfos = GetSpecifiedRecords(strTableID, objIDInfo, FileItems.RECORD_TYPE.DELETED);

                                    if (objRecordInfos.Count == 0)
                                    {

                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.TABLENODE;

                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.DELETED;
                                        // The table ID is passed to the worker so its read matches
                                        // the table-scoped lookup.
                                        objReadHexThreadParams.m_strTableID = strTableID;

                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        m_objSysWaitProgressView.ShowDialog();
                                        m_objSysWaitProgressView.Dispose();

                                        // The repeated lookup is still table-scoped. Unlike the
                                        // other table branches, nothing widens the search to the
                                        // whole database.
                                        objRecordInfos = GetSpecifiedRecords(strTableID, objIDInfo, FileItems.RECORD_TYPE.DELETED);

                                        System.Boolean blnIsFromDArray = false;

                                        System.Int32 intShowPageNo = 0;
                                        // An empty result hands the click to
                                        // GetRecordsFromCurrentTable and returns before any page
                                        // is shown.
                                        if (objRecordInfos.Count == 0)
                                        {
                                            GetRecordsFromCurrentTable();
                                            return;
                                        }

                                        System.Int32 dbPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        System.String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        if (objRecordInfos.Count > 0)
                                        {

                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // The page comes from the first key of the unsorted
                                                // table-scoped set, using the same journal and
                                                // non-journal formulas as elsewhere.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(dbPageSize + 8) + 1 : lngRecID / (UInt64)dbPageSize);
                                                break;

                                            }


                                            System.UInt64 ulngSeekPosition = 0;

                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (dbPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * dbPageSize);

                                            // The viewer's highlights are cleared before the page
                                            // is loaded and highlighted again below.
                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, dbPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);

                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)dbPageSize);

                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, dbPageSize)).ToString();

                                            m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)dbPageSize).ToString();

                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            // blnIsFromDArray is never set to true in this branch,
                                            // so whenever this point is reached the deleted cursor
                                            // is stepped.
                                            if (!blnIsFromDArray)
                                            {
                                                // The same highest-to-lowest copy is built here, so
                                                // the cursor order matches the other deleted
                                                // branches.
                                                Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                                SelectNextPosition(objSortedRecordInfos, ref m_DeletedRecordPos, "Next");
                                            }

                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }
                                    else
                                    {

                                        // The table branch uses the same m_DeletedRecordPos as the
                                        // database and journal branches, so one deleted-record
                                        // position is shared across node types.
                                        if (m_DeletedRecordPos < 0) m_DeletedRecordPos = 0;

                                        Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                        SelectNextPosition(objSortedRecordInfos, ref m_DeletedRecordPos, "Next");


                                    }

                                    break;

                                // The journal deleted branch repeats the database deleted branch,
                                // including the database node type passed to the worker and the
                                // page 0 check.
                                case Common.Enumerators.NodeTypes.JOURNAL:

                                    objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);
                                    if (objRecordInfos.Count == 0)
                                    {

                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.DATABASENODE;

                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        // The worker is asked for deleted records, as in the other
                                        // deleted branches.
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.DELETED;

                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        m_objSysWaitProgressView.ShowDialog();
                                        m_objSysWaitProgressView.Dispose();

                                        objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);
                                        System.Boolean blnIsFromDArray = false;

                                        System.Int32 intShowPageNo = 0;
                                        if (objRecordInfos.Count == 0)
                                        {

                                            // Falls back to active and then unallocated records,
                                            // searched database-wide, exactly as in the deleted
                                            // database branch.
                                            objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                            if (objRecordInfos.Count == 0)
                                                objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.UNALLOCATED);

                                            blnIsFromDArray = true;

                                            if (objRecordInfos.Count == 0)
                                            {
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }

                                        }

                                        System.Int32 dbPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        System.String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        if (objRecordInfos.Count > 0)
                                        {

                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // Example journal, page size 4096, key 12900: (12900
                                                // − 516) / 4104 = 3, plus 1 = page 4. The seek below
                                                // is 516 + 3 × 4104 = 12828, so the window covers
                                                // the key.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(dbPageSize + 8) + 1 : lngRecID / (UInt64)dbPageSize);
                                                break;

                                            }


                                            System.UInt64 ulngSeekPosition = 0;

                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (dbPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * dbPageSize);

                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, dbPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);

                                            // A first key in page 0 enables the Next button here
                                            // too. A journal key below 516 would take a different
                                            // path, because the subtraction is done on unsigned
                                            // values.
                                            if (intShowPageNo == 0)
                                                EnabledNextButton(true);

                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)dbPageSize);

                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, dbPageSize)).ToString();

                                            m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)dbPageSize).ToString();

                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            // With fallback records the deleted cursor is left
                                            // alone and the page alone is shown.
                                            if (!blnIsFromDArray)
                                            {
                                                Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                                SelectNextPosition(objSortedRecordInfos, ref m_DeletedRecordPos, "Next");
                                            }

                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }

                                    else
                                    {

                                        // A negative deleted cursor is raised to 0 before the
                                        // sorted copy is stepped.
                                        if (m_DeletedRecordPos < 0) m_DeletedRecordPos = 0;

                                        Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                        SelectNextPosition(objSortedRecordInfos, ref m_DeletedRecordPos, "Next");

                                    }

                                    break;

                            }
                            break;

                        // "SECURRED" records use m_SecuredRecordPos and are walked from the
                        // highest key to the lowest, like deleted ones.
                        case "SECURRED":
                            switch (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType)
                            {

                                case Common.Enumerators.NodeTypes.DATABASENODE:

                                    // The first lookup is database-wide and uses
                                    // RECORD_TYPE.SECURRED.
                                    objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.SECURRED);
                                    if (objRecordInfos.Count == 0)
                                    {

                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.DATABASENODE;

                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        // The worker is given the SECURRED record type for its
                                        // read.
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.SECURRED;

                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        m_objSysWaitProgressView.ShowDialog();
                                        m_objSysWaitProgressView.Dispose();

                                        // In this branch the flag is declared before the repeated
                                        // lookup and not after it, which has no effect on the
                                        // result.
                                        System.Boolean blnIsFromDArray = false;

                                        objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.SECURRED);

                                        System.Int32 intShowPageNo = 0;
                                        if (objRecordInfos.Count == 0)
                                        {

                                            // For "SECURRED" the fallback order is active and then
                                            // deleted, with no unallocated fallback.
                                            objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                            if (objRecordInfos.Count == 0)
                                                objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);

                                            blnIsFromDArray = true;

                                            // When neither fallback produced records,
                                            // GetRecordsFromCurrentTable takes over and the method
                                            // returns.
                                            if (objRecordInfos.Count == 0)
                                            {
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }

                                        }

                                        System.Int32 dbPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        System.String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        if (objRecordInfos.Count > 0)
                                        {

                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // Same first-key page computation. Example with page
                                                // size 2048, non-journal file and key 6200: 6200 /
                                                // 2048 = page 3, with seek 6144.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(dbPageSize + 8) + 1 : lngRecID / (UInt64)dbPageSize);
                                                break;

                                            }


                                            System.UInt64 ulngSeekPosition = 0;

                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (dbPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * dbPageSize);

                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, dbPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);

                                            // The unallocated region is searched inside the page
                                            // just shown, for example 6144 to 8192 for the page
                                            // size 2048 example.
                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)dbPageSize);

                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, dbPageSize)).ToString();

                                            m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)dbPageSize).ToString();

                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            if (!blnIsFromDArray)
                                            {
                                                // Sorted highest to lowest, the same ordering the
                                                // deleted branches use, before m_SecuredRecordPos is
                                                // stepped.
                                                Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                                SelectNextPosition(objSortedRecordInfos, ref m_SecuredRecordPos, "Next");
                                            }

                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }
                                    else
                                    {

                                        // A negative "SECURRED" cursor is clamped at 0 before
                                        // stepping.
                                        if (m_SecuredRecordPos < 0) m_SecuredRecordPos = 0;

                                        Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                        SelectNextPosition(objSortedRecordInfos, ref m_SecuredRecordPos, "Next");

                                    }

                                    break;

                                // The table-scoped "SECURRED" branch does have fallbacks, unlike
                                // the table-scoped deleted branch, and they search the whole
                                // database.
                                case Common.Enumerators.NodeTypes.TABLENODE:

                                    // The first lookup is limited to the selected table.
                                    objRecordInfos = GetSpecifiedRecords(strTableID, objIDInfo, FileItems.RECORD_TYPE.SECURRED);

                                    if (objRecordInfos.Count == 0)
                                    {


                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.TABLENODE;

                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.SECURRED;
                                        // The table ID is passed on so the worker reads the same
                                        // table.
                                        objReadHexThreadParams.m_strTableID = strTableID;

                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        m_objSysWaitProgressView.ShowDialog();
                                        m_objSysWaitProgressView.Dispose();

                                        objRecordInfos = GetSpecifiedRecords(strTableID, objIDInfo, FileItems.RECORD_TYPE.SECURRED);

                                        System.Boolean blnIsFromDArray = false;

                                        System.Int32 intShowPageNo = 0;
                                        if (objRecordInfos.Count == 0)
                                        {

                                            // The fallbacks pass null, so active and then deleted
                                            // records may come from any table in the database.
                                            objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                            if (objRecordInfos.Count == 0)
                                            {
                                                objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);
                                            }

                                            // The flag marks the set as borrowed whichever
                                            // fallback succeeded, so m_SecuredRecordPos is not
                                            // moved for records of another kind.
                                            blnIsFromDArray = true;

                                            if (objRecordInfos.Count == 0)
                                            {
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }
                                        }

                                        Int32 intDBPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        if (objRecordInfos.Count > 0)
                                        {
                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // Same journal and non-journal page formulas.
                                                // Example journal with page size 1024 and key 2100:
                                                // (2100 − 516) / 1032 = 1, plus 1 = page 2, with
                                                // seek 516 + 1032 = 1548.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(intDBPageSize + 8) + 1 : lngRecID / (UInt64)intDBPageSize);
                                                break;

                                            }

                                            UInt64 ulngSeekPosition = 0;


                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (intDBPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * intDBPageSize);

                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, intDBPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);

                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)intDBPageSize);

                                            // The text shown as the page number comes from
                                            // CalculatePageNo on the seek offset and is stored in
                                            // the shared page info object.
                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, intDBPageSize)).ToString();
                                            m_objPageInfo.PAGE_SIZE = intDBPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)intDBPageSize).ToString();

                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            if (!blnIsFromDArray)
                                            {
                                                // The cursor walks the highest-to-lowest copy only
                                                // when the records really are "SECURRED" ones.
                                                Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                                SelectNextPosition(objSortedRecordInfos, ref m_SecuredRecordPos, "Next");
                                            }

                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }
                                    else
                                    {

                                        // The table branch shares m_SecuredRecordPos with the
                                        // database and journal branches.
                                        if (m_SecuredRecordPos < 0) m_SecuredRecordPos = 0;

                                        Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                        SelectNextPosition(objSortedRecordInfos, ref m_SecuredRecordPos, "Next");

                                    }

                                    break;

                                // The journal "SECURRED" branch matches the database "SECURRED"
                                // branch step for step and also passes the database node type to
                                // the worker.
                                case Common.Enumerators.NodeTypes.JOURNAL:

                                    objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.SECURRED);
                                    if (objRecordInfos.Count == 0)
                                    {

                                        PageNextInfo objPageNextInfo = new PageNextInfo();

                                        objPageNextInfo.SelectedNodeType = Common.Enumerators.NodeTypes.DATABASENODE;

                                        Common.ReadHexThreadParams objReadHexThreadParams = new Common.ReadHexThreadParams();

                                        objReadHexThreadParams.m_objIDInfo = objIDInfo;
                                        objReadHexThreadParams.objPageNextInfo = objPageNextInfo;
                                        // The worker is again asked for SECURRED records.
                                        objReadHexThreadParams.m_enumRecordType = RECORD_TYPE.SECURRED;

                                        m_objSysWaitProgressView = new View.SysWaitProgressView(m_objViewDTO, m_objNavigator, m_objManager);

                                        m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
                                        objWorkerForReadData.RunWorkerAsync(objReadHexThreadParams);

                                        m_objSysWaitProgressView.ShowDialog();
                                        m_objSysWaitProgressView.Dispose();

                                        System.Boolean blnIsFromDArray = false;

                                        objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.SECURRED);

                                        System.Int32 intShowPageNo = 0;
                                        if (objRecordInfos.Count == 0)
                                        {

                                            // Falls back to active and then deleted records,
                                            // searched database-wide.
                                            objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.ACTIVE);

                                            if (objRecordInfos.Count == 0)
                                                objRecordInfos = GetSpecifiedRecords(null, objIDInfo, FileItems.RECORD_TYPE.DELETED);

                                            blnIsFromDArray = true;

                                            if (objRecordInfos.Count == 0)
                                            {
                                                GetRecordsFromCurrentTable();
                                                return;
                                            }

                                        }

                                        System.Int32 dbPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;

                                        System.String strFilePath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;

                                        if (objRecordInfos.Count > 0)
                                        {

                                            foreach (UInt64 lngRecID in objRecordInfos.Keys)
                                            {

                                                // Page number from the first key of the unsorted
                                                // set, journal or not according to m_DataBaseType.
                                                intShowPageNo = (Int32)(m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL ? (lngRecID - 516) / (UInt64)(dbPageSize + 8) + 1 : lngRecID / (UInt64)dbPageSize);
                                                break;

                                            }


                                            System.UInt64 ulngSeekPosition = 0;

                                            if (m_objViewDTO.m_objSysTreeViewDTO.m_DataBaseType == SQLiteReader.DatabaseTable.DatabaseTableTypes.JOURNAL)
                                                ulngSeekPosition = (UInt64)(516 + (Int64)(intShowPageNo - 1) * (dbPageSize + 8));
                                            else
                                                ulngSeekPosition = (UInt64)((Int64)intShowPageNo * dbPageSize);

                                            hexView1.sysHexViewer1.RemoveHighlightPosition();
                                            hexView1.sysHexViewer1.HexViewOfNode((Int64)ulngSeekPosition, dbPageSize, HexViewer.STREAM_POSITION.POSITION_CURRENT, strFilePath);

                                            {
                                                hexView1.propertyGrid1.SelectedObject = m_objPageInfo;
                                                hexView1.propertyGrid1.Update();
                                            }

                                            DataTable dtblRecordInfos = m_objManager.GetRecordInfoTable();

                                            if (dtblRecordInfos != null)
                                                HighLightsRecordsFromPage(dtblRecordInfos, intShowPageNo);

                                            // The unallocated region is looked for inside the page
                                            // window just computed.
                                            GetUnAllocatedRegionOfPage(ulngSeekPosition, ulngSeekPosition + (ulong)dbPageSize);

                                            m_objPageInfo.PAGE_N0 = (CalculatePageNo(ulngSeekPosition, dbPageSize)).ToString();

                                            m_objPageInfo.PAGE_SIZE = dbPageSize.ToString();
                                            m_objPageInfo.PAGE_STARTOFFEST = ulngSeekPosition.ToString();
                                            m_objPageInfo.PAGE_ENDOFFSET = (ulngSeekPosition + (ulong)dbPageSize).ToString();

                                            m_objManager.SetPageNoIntoNavigator((m_objPageInfo.PAGE_N0.ToString()));

                                            // Borrowed records show their page without moving
                                            // m_SecuredRecordPos.
                                            if (!blnIsFromDArray)
                                            {
                                                Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                                SelectNextPosition(objSortedRecordInfos, ref m_SecuredRecordPos, "Next");
                                            }

                                            // The page number is saved so a later "UNALLOCATED"
                                            // click starts from this page.
                                            m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo = intShowPageNo;

                                        }

                                    }
                                    else
                                    {

                                        // A negative cursor is clamped at 0, then the sorted copy
                                        // is stepped.
                                        if (m_SecuredRecordPos < 0) m_SecuredRecordPos = 0;

                                        Dictionary<ulong, RecordLengInfo> objSortedRecordInfos = objRecordInfos.OrderByDescending(objPair => objPair.Key).ToDictionary(objPair => objPair.Key, objPair => objPair.Value);
                                        SelectNextPosition(objSortedRecordInfos, ref m_SecuredRecordPos, "Next");

                                    }

                                    break;

                            }

                            break;

                        // Unallocated navigation uses no record dictionary and no background read.
                        // It steps from the page number saved by earlier clicks, or from whatever
                        // value the hex-view DTO already holds.
                        case "UNALLOCATED":

                            // The "Next" text is the same direction word passed to
                            // SelectNextPosition elsewhere, and here it goes to
                            // GetUnAllocatedRegionOffsets together with the stored page number.
                            GetUnAllocatedRegionOffsets(m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo, "Next");
                            break;

                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from any branch is logged with this control's type name and this
                // method's name, then swallowed. The button image and enabled changes made before
                // the try block stay in place.
                LogClass.Instance.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
