using System;

namespace Forensic.FileCommon
{
    /// <summary>
    /// Properties of a scanned evidence file, read from its header; shown in a property grid and exported,
    /// so every public property is a string.
    /// </summary>
    [Serializable]
    public class DataBaseInfo
    {
        #region Member Variables
        public string m_strSrcFileID;
        #endregion

        #region Properties
        public string Database_Size { get; set; }
        public string Page_Size { get; set; }
        public string No_Of_Pages { get; set; }
        public string No_Of_Free_Pages { get; set; }
        public string Text_Encoding { get; set; }
        #endregion
    }

    /// <summary>
    /// What a reader hands over when a scan is complete.
    /// </summary>
    public class ScanCompletedParams
    {
        public DataBaseInfo m_objDatabaseInfo;
        public string m_strFilePath;
        public string m_strSrcFileID;
    }
}
