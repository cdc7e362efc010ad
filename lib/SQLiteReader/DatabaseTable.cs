using System;
using System.Collections;
using FileItems;

namespace SQLiteReader
{
    /// <summary>
    /// A table found in a SQLite file or in its rollback journal, with its b-tree pages and record counts.
    /// </summary>
    [Serializable]
    public class DatabaseTable : Table
    {
        /// <summary>
        /// The file the table was read from.
        /// </summary>
        public enum DatabaseTableTypes
        {
            SQLITE,
            JOURNAL
        }

        #region Member Variables
        public DatabaseTableTypes m_objTableType;
        public string m_strTableSchema;
        public ArrayList ColumnList;
        public ArrayList DataPageNumberList;
        public ulong TableStartOffset;
        public ArrayList m_objUnallocatedSpaceOffsetList;
        public uint m_uiNo_of_TotalRecords;
        public uint m_uiNO_of_DeletedRecords;
        public uint m_uiNO_of_SecuredDelRecords;
        #endregion
    }
}
