using System;
using System.Collections;
using System.Collections.Generic;

namespace FileItems
{
    /// <summary>
    /// One record (row) recovered from an evidence file, with its columns and where its bytes stand in the file.
    /// </summary>
    [Serializable]
    public class Record
    {
        #region Member Variables
        public Column[] m_ColumnList;
        public RecordID m_objRecordID;
        public RECORD_TYPE m_RecordType;
        public DatabaseRecordTypes m_objDatabaseRecordTypes;
        public string m_strTableName;
        public ulong m_iRecordStartOffset;
        public ulong m_iRecordEndOffset;
        public ulong m_iRecordPayloadEndIndex;
        public Hashtable m_ObjCustomProperties;
        #endregion
    }

    /// <summary>
    /// One value of a record, with the absolute offsets of its bytes in the file.
    /// </summary>
    [Serializable]
    public class Column
    {
        #region Member Variables
        public string m_strColumnName;
        public string m_strColumnValue;
        public string m_ColumnDataType;
        public ulong m_iColumnStartIndex;
        public ulong m_iColumnEndIndex;
        public Dictionary<int, OverFlowPageDataInfo> m_ListOfOverFlowPageData;
        #endregion
    }

    /// <summary>
    /// Identity of a record inside its table.
    /// </summary>
    [Serializable]
    public class RecordID
    {
        public string m_strRecordID;
        public TableID m_ObjTableID;
    }

    /// <summary>
    /// The part of a value that stands on one overflow page (start inclusive, end exclusive).
    /// </summary>
    [Serializable]
    public class OverFlowPageDataInfo
    {
        public ulong m_iOverFlowPageStartOffset;
        public ulong m_iOverFlowPageEndOffset;
    }
}
