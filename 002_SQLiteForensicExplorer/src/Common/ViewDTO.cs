/*
 * Holds the view state shared by the explorer's screens. One ViewDTO owns one instance of each
 * nested DTO class, and its constructor creates all of them, so every piece of code given the same
 * ViewDTO reads and writes the same objects. The nested classes are plain field holders for case
 * paths, tab selection flags, tree node ids, hex offsets, export options and record lists, and
 * they have no logic beyond their constructors. DataTables, dictionaries, lists and RecordList
 * members are created up front, so they can be used at once; fields without an initializer keep
 * their type's default until other code sets them.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using FileItems;
using SQLiteReader;
using Forensic.FileCommon;

namespace SQLiteForensicExplorer.Common
{
    public class ViewDTO
    {
        internal SysCreateCaseViewDTO m_objSysCreateCaseViewDTO = null;
        internal SysFrmMainViewDTO m_objSysFrmMainViewDTO = null;
        internal SysGridViewDTO m_objSysGridViewDTO = null;
        internal SysPageNavigatorViewDTO m_objSysPageNavigatorViewDTO = null;
        internal SysProgressViewDTO m_objSysProgressViewDTO = null;
        internal SysTabViewDTO m_objSysTabViewDTO = null;
        internal SysTreeViewDTO m_objSysTreeViewDTO = null;
        internal SysKeyValueViewDTO m_objSysKeyValueViewDTO = null;
        internal SysTreeListViewDTO m_objSysTreeListViewDTO = null;
        internal SysAddFileViewDTO m_objSysAddFileViewDTO = null;
        internal SysAddCustodianView m_objSysAddCustodianView = null;
        internal CaseInfo m_objCaseInfo = null;
        internal OpenCaseViewDTO m_objOpenCaseViewDTO = null;
        internal RecordList m_objRecordList = null;
        internal SysExportViewDTO m_objExportViewDTO = null;
        internal SysSearchTreeViewDTO m_objSysSearchTreeViewDTO = null;
        internal RecordViewDTO m_objRecordViewDTO = null;
        internal SysPreviewDTO m_objSysPreviewDTO = null;
        internal AddQueryViewDTO m_objAddQueryViewDTO = null;


        /// <summary>
        /// Creates all nineteen members, so none of them is null after construction. Replacing one
        /// of them later replaces it for every holder of this ViewDTO, because they all share the
        /// same instance.
        /// </summary>
        public ViewDTO()
        {
            m_objSysCreateCaseViewDTO = new SysCreateCaseViewDTO();
            m_objSysFrmMainViewDTO = new SysFrmMainViewDTO();
            m_objSysGridViewDTO = new SysGridViewDTO();
            m_objSysPageNavigatorViewDTO = new SysPageNavigatorViewDTO();
            m_objSysProgressViewDTO = new SysProgressViewDTO();
            m_objSysTabViewDTO = new SysTabViewDTO();
            m_objSysTreeViewDTO = new SysTreeViewDTO();
            m_objSysKeyValueViewDTO = new SysKeyValueViewDTO();
            m_objSysTreeListViewDTO = new SysTreeListViewDTO();
            m_objSysAddFileViewDTO = new SysAddFileViewDTO();
            m_objSysAddCustodianView = new SysAddCustodianView();
            m_objCaseInfo = new CaseInfo();
            m_objOpenCaseViewDTO = new OpenCaseViewDTO();
            m_objRecordList = new RecordList();
            m_objExportViewDTO = new SysExportViewDTO();
            m_objSysSearchTreeViewDTO = new SysSearchTreeViewDTO();
            m_objRecordViewDTO = new RecordViewDTO();
            m_objSysPreviewDTO = new SysPreviewDTO();
            m_objAddQueryViewDTO = new AddQueryViewDTO();
        }

        /// <summary>
        /// Holds one property name and its value; both are empty strings until set.
        /// </summary>
        internal class SysKeyValueViewDTO
        {
            internal string m_strPropertyKey = string.Empty;
            internal string m_strPropertyValue = string.Empty;
        }
        
        /// <summary>
        /// Declares no members, so the instance in m_objSysFrmMainViewDTO carries no state.
        /// </summary>
        internal class SysFrmMainViewDTO
        {
                        
        }

        /// <summary>
        /// The three tab flags are separate fields, and nothing here keeps only one of them true at
        /// a time.
        /// </summary>
        internal class SysPreviewDTO
        {
            internal string m_strFileExtension = string.Empty;
            internal bool IsHexTabSelected = false;
            internal bool IsPreviewTabSelected = false;
            internal bool isImageTabSelected = false;
        }

        internal class SysCreateCaseViewDTO
        {
            internal string m_strCaseName = string.Empty;
            internal string m_strCaseDirectory = string.Empty;
        }

        /// <summary>
        /// The table starts with no columns and no rows. SysGridView.UpdateDataGrid binds its grid
        /// to this table, so the rows to display must be loaded here before that call.
        /// </summary>
        internal class SysGridViewDTO
        {
            internal DataTable m_objGridData = null;

            public SysGridViewDTO()
            {
                m_objGridData = new DataTable();
            }
        }

        internal class SysPageNavigatorViewDTO
        {
            /// <summary>
            /// The page count is stored as a string, not a number, so any arithmetic on it needs
            /// parsing first.
            /// </summary>
            internal string m_strTotalPages = string.Empty;
        }

        internal class SysProgressViewDTO
        {
            
        }

        /// <summary>
        /// The enum fields start at the enum's zero value and the Is* flags start false, all
        /// independently of each other. m_ExportParams is created in the constructor, so it can be
        /// filled without a null check.
        /// </summary>
        internal class SysExportViewDTO
        {
            internal Enumerators.ExportType m_objExportType;
            internal string m_strDestPath = string.Empty;
            internal Forensic.FileCommon.ExportParams m_ExportParams = null;
            internal bool IsHexExport = false;
            internal bool IsPropertiesExport = false;
            internal bool IsRecordsViewExport = false;
            internal bool IsActiveRecordsExport = false;
            internal bool IsDeletedRecordsExport = false;
            internal bool IsAllMedia = false;
            internal Enumerators.TabNames m_selectedTabName;

            public SysExportViewDTO()
            {
                m_ExportParams = new Forensic.FileCommon.ExportParams();
            }
        }

        /// <summary>
        /// Besides the tab flags, this holds the hex view position, which the constructor creates
        /// together with its empty selected-position list.
        /// </summary>
        internal class SysTabViewDTO
        {
            internal bool IsPropertyTabSelected = false;
            internal bool IsHexTabSelected = false;
            internal bool IsTabularTabSelected = false;
            internal bool IsDeletedTabSelected = false;
            internal bool IsSecuredDelTabSelected = false;
            internal bool IsSearchTabSelected = false;
            internal Enumerators.TabNames SelectedTabName;
            internal HexViewInfo objHexViewInfo;

            public SysTabViewDTO()
            {
                objHexViewInfo = new HexViewInfo();                
            }
        }

        /// <summary>
        /// The constructor creates only the id info, database info, the three dictionaries and the
        /// selected-table list. The node info fields, m_objTable and the enum fields keep their
        /// default values until set.
        /// </summary>
        internal class SysTreeViewDTO
        {
            internal DatabaseInfo m_objDatabaseInfo = null;
            internal Enumerators.NodeTypes m_NodeType;
            internal string m_strNodeName = string.Empty;
            internal string m_strNodeID = string.Empty;
            internal IDInfo m_objIdInfo = null;
            internal NodeInfo m_objCurrentNodeInfo = null;
            internal NodeInfo m_objLastNodeInfo = null;
            internal SQLiteReader.DatabaseTable m_objTable;
            internal DatabaseTable.DatabaseTableTypes m_DataBaseType;
            internal bool IsTreeViewFilled = false;
            /// <summary>
            /// The values are untyped ArrayLists, so each element must be cast when it is read.
            /// </summary>
            internal Dictionary<string, ArrayList> m_objDicExportTables = null;
            /// <summary>
            /// Active and deleted records are kept in two separate maps. The same string key can
            /// therefore map to a different RecordList in each map.
            /// </summary>
            internal Dictionary<string, RecordList> m_objDicActiveRecords = null;
            internal Dictionary<string, RecordList> m_objDicDeletedRecords = null;
            internal ArrayList m_objSelectedTableList = null;


            public SysTreeViewDTO()
            {
                m_objIdInfo = new IDInfo();
                m_objDatabaseInfo = new DatabaseInfo();
                m_objDicExportTables = new Dictionary<string, ArrayList>();
                m_objDicActiveRecords = new Dictionary<string, RecordList>();
                m_objDicDeletedRecords = new Dictionary<string, RecordList>();
                m_objSelectedTableList = new ArrayList();
            }
        }

        internal class SysAddCustodianView
        {
            internal string m_strCustodianName = string.Empty;
            internal string m_strEmail = string.Empty;
            internal string m_strPhoneNo = string.Empty;
            internal string m_strAddress = string.Empty;
        }

        /// <summary>
        /// Keeps the root node and the current node as two separate type, name and id sets, plus
        /// the id of the last node loaded. The record map starts empty.
        /// </summary>
        internal class SysTreeListViewDTO
        {
            internal Enumerators.NodeTypes m_rootNodeType;
            internal Enumerators.NodeTypes m_NodeType;
            internal DatabaseTable.DatabaseTableTypes m_DataBaseType;
            internal string m_strRootNodeName = string.Empty;
            internal string m_strRootNodeID = string.Empty;
            internal string m_strNodeName = string.Empty;
            internal string m_strNodeID = string.Empty;
            internal string m_strlastLoadNodeId = string.Empty;
            internal Dictionary<string, RecordList> m_objDicRecords = null;

            public SysTreeListViewDTO()
            {
                m_objDicRecords = new Dictionary<string, RecordList>();                
            }
        }

        /// <summary>
        /// Mirrors the tree view state for search results, with its own id info, last node, fill
        /// flag, file path and record map. These are separate from SysTreeViewDTO's.
        /// </summary>
        internal class SysSearchTreeViewDTO
        {
            internal Enumerators.NodeTypes m_NodeType;
            internal string m_strNodeName = string.Empty;
            internal string m_strNodeID = string.Empty;
            internal IDInfo m_objIdInfo = null;
            internal NodeInfo m_objLastNodeInfo = null;
            internal bool IsSearchTreeViewFilled = false;
            internal string m_strFilePath = string.Empty;
            internal Dictionary<string, RecordList> m_objDicRecords = null;

            public SysSearchTreeViewDTO()
            {
                m_objIdInfo = new IDInfo();
                m_objDicRecords = new Dictionary<string, RecordList>();
            }
        }

        /// <summary>
        /// m_strTableList is an ArrayList with no initializer, so it is null until assigned. The
        /// database size is an unsigned 64-bit value, while the page size is a signed int.
        /// </summary>
        internal class DatabaseInfo
        {
            internal string m_strDataBaseName = string.Empty;
            internal ArrayList m_strTableList;
            internal int m_intDBPageSize;
            internal UInt64 m_intDBSize;
        }

        /// <summary>
        /// The three offsets are UInt64. C# arithmetic is unchecked by default, so a subtraction
        /// such as 10 − 20 wraps to 18446744073709551606 instead of going negative. The page and
        /// unallocated positions are plain ints.
        /// </summary>
        public class HexViewInfo
        {
            internal UInt64 m_intPrevOffset;
            internal UInt64 m_intStartOffset;
            internal UInt64 m_intEndOffset;
            internal int m_iCurrentTablePageIndex;
            internal int m_iCurrentPageNo;
            internal int m_iUnAllocatedStartOffset;
            internal int m_iUnAllocatedEndOffset;
            internal int m_iNoOfPages;
            internal RecordList m_objSelectedHexPositionInfo;

            public HexViewInfo()
            {
                m_objSelectedHexPositionInfo = new RecordList();
            }
        }

        /// <summary>
        /// Wraps a List&lt;Record&gt; that starts empty. It is the value type of every record
        /// dictionary in this file, and it also holds the hex view's selected positions.
        /// </summary>
        public class RecordList
        {
            internal List<Record> m_objRecordList;
            public RecordList()
            {
                m_objRecordList = new List<Record>();
            }
        }

        /// <summary>
        /// The record offsets start at 0 and are unsigned. IsOverFlowPage is an int, not a bool,
        /// and defaults to 0.
        /// </summary>
        internal class RecordViewDTO
        {
            internal bool IsNormalTabSelected = false;
            internal bool IsHexTabSelected = false;
            internal bool IsRecordTabSelected = false;
            internal bool IsHexViewFilled = false;
            internal UInt64 RecordStartOffset = 0;
            internal UInt64 RecordEndOffset = 0;
            internal int PayloadLength = 0;
            internal int IsOverFlowPage = 0;
            internal Enumerators.TabNames SelectedTabName;
            internal string m_strFilePath = string.Empty;
        }

        /// <summary>
        /// The strings start empty, m_blIsIndex starts false, and both enums start at their zero
        /// value until the add-file view sets them.
        /// </summary>
        internal class SysAddFileViewDTO
        {
            internal string m_strFileName = string.Empty;
            internal string m_strJournalFileName = string.Empty;
            internal string m_SelectedCustodian = string.Empty;
            internal bool m_blIsIndex;
            internal Enumerators.ReaderType m_ReaderType;
            internal Enumerators.EncodingTypes m_EncodingType;
        
        }

        /// <summary>
        /// Every string starts empty instead of null and the index directory map starts empty, so
        /// reads made before a case is set up return empty values rather than throwing.
        /// </summary>
        internal class CaseInfo
        {
            internal string m_strCaseDirectory;
            internal Dictionary<string, string> m_indexDirList;
            internal string m_strCurrentFilePath;
            internal string m_strCurrentIndexDir;
            internal string m_strCurrentSerializeDirectory;

            public CaseInfo()
            {
               m_strCaseDirectory = string.Empty;
               m_indexDirList = new Dictionary<string,string>();
               m_strCurrentFilePath = string.Empty;
               m_strCurrentIndexDir = string.Empty;
               m_strCurrentSerializeDirectory = string.Empty;
            }
        }


        /// <summary>
        /// The file list is created by its field initializer, so it is empty but never null on a
        /// new instance.
        /// </summary>
        internal class OpenCaseViewDTO
        {
            internal string m_strCaseDirectory = string.Empty;
            internal List<string> m_FileList = new List<string>();
            internal string m_strOpenCaseId = string.Empty;
        }

        /// <summary>
        /// The query result table starts with no columns or rows. The query text, tab name,
        /// database name and table name start as empty strings.
        /// </summary>
        internal class AddQueryViewDTO
        {
            internal DataTable m_objDataTable = null;
            internal string m_strQueryText = string.Empty;
            internal string m_strQueryTabName = string.Empty;
            internal string m_strDBName = string.Empty;
            internal string m_strQueryTableName = string.Empty;

            public AddQueryViewDTO()
            {
                m_objDataTable = new DataTable();
            }

        }
    }
}
