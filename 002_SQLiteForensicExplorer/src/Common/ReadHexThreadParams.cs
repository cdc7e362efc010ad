using System.Collections.Generic;
using HexViewer;

namespace SQLiteForensicExplorer.Common
{
    /// <summary>
    /// Groups the values passed together as one object; fields start null or default.
    /// </summary>
    public class ReadHexThreadParams
    {
        public IDInfo m_objIDInfo;
        /// <summary>
        /// <para>Next Page Number To be Added to Bookmark List</para>
        /// </summary>
        public PageNextInfo objPageNextInfo;
        public FileItems.RECORD_TYPE m_enumRecordType;
        public string m_strTableID;
    }
}
