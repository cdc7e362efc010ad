/*
 * Holds a database table, a file path and a DataSet together, so the three can be passed on as one
 * object.
 */
using System.Data;
using SQLiteReader;
using Logger;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.View;
using FileItems;


namespace SQLiteForensicExplorer.Presenter
{
    internal class ThreadParamsDeletedRecords
    {
        internal DatabaseTable m_objTable = null;
        internal string m_strFilePath = string.Empty;
        internal DataSet m_objDataSet = null;
    }
}
