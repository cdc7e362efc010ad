/*
 * Collects the program's enumerations as types nested in one class, so other code names them as
 * Enumerators.ViewNames, Enumerators.NodeTypes and so on; none of them holds logic.
 */
namespace SQLiteForensicExplorer.Common
{
    public class Enumerators
    {

        /// <summary>
        /// Members without explicit values are numbered by position from 0, so inserting or
        /// reordering names here shifts the number behind each later name wherever a value is cast
        /// to int.
        /// </summary>
        public enum ViewNames
        {
            SysFrmMainView,
            SysFrmCreateCaseView,
            SysGridView,
            SysPageNaviagatorView,
            SysProgressView,
            SysTabView,
            SysTreeView,
            SysKeyValueView,
            SysScanProgressView,
            SysTreeListView,
            SysFrmAddCustodian,
            SysFrmAddFile,
            SysAddFileDirectView,
            SysSearchTreeView,
            SysSearchResultView,
            SysFrmOpenCaseView,
            SysHomeOverView,
            ExportProgressView
        }

        public enum TabNames
        {
            PropertyTab,
            HexTab,
            DeletedTab,
            SecuredDeleteTab,
            TabularTab,
            SearchResultTab,
            RecordViewTab,
            RecordHexTab,
            SQLEditorTab,
            SearchTab
        }

        public enum NodeTypes
        {
            /// <summary>
            /// Being first, NONE is value 0, the default of any NodeTypes field left unset.
            /// </summary>
            NONE,
            CASENODE,
            CUSTODIANNODE,
            DATABASENODE,
            TABLENODE,
            VIEWNODE,
            TRIGGERNODE,
            RECORDNODE,
            DEFAULT,
            DELETED,
            JOURNAL

        }

        public enum StorageMode
        {
            DataBase,
            Dataset,
            ReaderBase
        }
        public enum EncodingTypes
        {
            UTF_8,
            UTF_16,
            UTF_16le,
            UTF_16be
        }

        public enum ReaderType
        { 
            SQLITE,
            SQLITE_JOURNAL
        }

        public enum ExportType
        {
            PDF,
            CSV
        }

        public enum PageStates
        {
            STARTPAGE,
            PAGE1,
            PAGE2,
            PAGE3,
            PAGE4,
            PAGE5,
            /// <summary>
            /// PAGE5 is implicitly 5, and ENDPGAE is set apart at -1; a member added after it would
            /// get 0 and equal STARTPAGE.
            /// </summary>
            ENDPGAE = -1
        }

        public enum RecordContext
        {
            Scan,
            Tabuler,
            Hex,
            Export,
            Delete
        }
    }
}
