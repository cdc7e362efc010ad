namespace Forensic.StorageFramework.Table_Column
{
    /// <summary>
    /// Row of CaseInfo (master database).
    /// </summary>
    public class CaseTabValue
    {
        public string CaseID;
        public string CaseName;
        public string CaseDatabasePath;
        public string CaseDirPath;
    }

    /// <summary>
    /// Row of CustodianInfo (case database).
    /// </summary>
    public class CustodianValue
    {
        public string Custodian_Id;
        public string Custodain_Name;
        public string Custodain_EmailAddress;
        public string Custodain_PhoneNumber;
        public string Custodain_Address;
        public string CaseID;
    }

    /// <summary>
    /// Row of SourceFilesInfo (case database): one evidence file of the case.
    /// </summary>
    public class SourceFilesValue
    {
        public string MD5Value;
        public string SrcFileName;
        public string SrcFilePath;
        public string SourceFileDBPath;
        public string CaseID;
    }

    /// <summary>
    /// Row of SourceFileProperty (case database): the scan information of an evidence file.
    /// </summary>
    public class SourceFilePropertyValues
    {
        public string SrcFileID;
        public byte[] DatabaseInfo_Object;
    }

    /// <summary>
    /// Row of TableInfo (evidence file storage).
    /// </summary>
    public class TableValue
    {
        public string m_TableID;
        public string m_Table_Name;
        public string m_Table_Type;
        public byte[] m_Table_Object;
    }

    /// <summary>
    /// Row of TableInfoProperty (evidence file storage).
    /// </summary>
    public class TableInfoPropertyValue
    {
        public string m_TableItemID;
        public string m_TableItem_Name;
        public string m_TableItem_Type;
        public int m_DeletedCount;
        public int m_RecordCount;
        public int m_SecuredDeletedCount;
        public byte[] m_Table_DataPageNoList;
        public byte[] UnAllocatedRegionOffsetList;
        public ulong m_TableStartOffset;
    }

    /// <summary>
    /// Row of RecordsInfo (evidence file storage).
    /// </summary>
    public class RecordInfoValue
    {
        public string Record_ID;
        public string Table_ID;
        public string m_RecordItem_Type;
        public string m_RecordDataBase_Type;
        public byte[] RecordItem_Object;
    }

    /// <summary>
    /// Row of RecordsInfoProperty (evidence file storage): a record with its offsets in the file.
    /// </summary>
    public class RecordInfoPropertyValue
    {
        public string Record_ID;
        public string Table_ID;
        public string Record_Type;
        public string Database_Type;
        public byte[] Record_Object;
        public ulong Record_StartOffset;
        public ulong Record_EndOffset;
        public bool Record_IsOverFlowPage;
        public ulong Record_PayloadEnd;
    }
}
