using SQLiteReader;

namespace SQLiteForensicExplorer.Common
{
    /// <summary>
    /// Argument of the reading manager's background worker: which table of which file to read, and how.
    /// </summary>
    public class ThreadParams
    {
        public string FilePath;
        public DatabaseTable objDatabaseTable;
        public IDatabaseFile.RecordParams objRecordParams;
    }
}
