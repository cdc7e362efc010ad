using System;

namespace FileItems
{
    /// <summary>
    /// A table of an evidence file.
    /// </summary>
    [Serializable]
    public class Table
    {
        public string m_strTableName;
        public TableID m_ObjTableID;
    }

    /// <summary>
    /// Identity of a table; equal when the table and file ids are equal, as it keys the writers.
    /// </summary>
    [Serializable]
    public class TableID
    {
        public string m_strTableID;
        public FileID m_objFileID;

        public override bool Equals(object p_objOther)
        {
            TableID objOther = p_objOther as TableID;
            return objOther != null && m_strTableID == objOther.m_strTableID &&
                   m_objFileID?.m_strFileID == objOther.m_objFileID?.m_strFileID;
        }

        public override int GetHashCode()
        {
            return (m_strTableID ?? string.Empty).GetHashCode() ^ (m_objFileID?.m_strFileID ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// Identity of an evidence file and of the reader that read it.
    /// </summary>
    [Serializable]
    public class FileID
    {
        public string m_strFileID;
        public string m_strReaderID;
    }
}
