using System;

namespace FileItems
{
    /// <summary>
    /// The file a page is read from; named as DatabaseTable.DatabaseTableTypes, as the host parses one into the other.
    /// </summary>
    public enum ReaderType
    {
        SQLITE,
        JOURNAL
    }

    /// <summary>
    /// One page of an evidence file and its unallocated region: absolute offsets, from the end of the
    /// cell pointer array (inclusive) to the start of the cell content area (exclusive).
    /// </summary>
    [Serializable]
    public class PageInfo
    {
        #region Member Variables
        public int m_iPageNo;
        public ReaderType m_PageType;
        public ulong m_PageUnAllocatedStartOffset;
        public ulong m_PageUnAllocatedEndOffset;
        #endregion
    }
}
