using Forensic.FileReader;
using IDatabaseFile;

namespace SQLiteReader
{
    /// <summary>
    /// Factory that the host finds by its base class name and calls by reflection.
    /// </summary>
    public class SQLiteReaderFactory : IDatabaseReaderFactory
    {
        public override IDatabaseReader CreateInstance(CreateDatabaseParams p_objCreateParams, string p_strReaderName)
        {
            return new SQLiteFileReader(p_objCreateParams, p_strReaderName);
        }
    }
}
