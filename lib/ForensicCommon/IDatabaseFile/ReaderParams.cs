namespace IDatabaseFile
{
    /// <summary>
    /// Text encoding of an evidence file, named as the host's Enumerators.EncodingTypes.
    /// </summary>
    public enum EncodingTypes
    {
        UTF_8,
        UTF_16,
        UTF_16le,
        UTF_16be
    }

    public class CreateDatabaseParams
    {
        public string m_strSourcePath;
        public EncodingTypes m_strEncoding;
    }

    /// <summary>
    /// Which records of a table to read; m_pageNo (1-based, 0 = whole table) limits the read to one page.
    /// </summary>
    public class RecordParams
    {
        public enum RECORD_TYPE
        {
            ALLRECORD,
            DELETEDRECORD,
            PENDINGPAGE
        }

        public RECORD_TYPE m_RecordType;
        public int m_pageNo;
    }

    public enum ScanType
    {
        FULLSCAN
    }

    public class ScanParams
    {
        public ScanType m_ObjScanType;
        public string m_strFilePath;
        public string m_strAssociateFilePath;
        public bool m_blIsReadData;
    }

    public class StopParam
    {
    }
}
