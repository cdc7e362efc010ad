namespace SQLiteForensicExplorer.Common
{
    /// <summary>
    /// Properties of a table, shown in the property grid and exported by reflection.
    /// </summary>
    public class TableProperties
    {
        public string TABLE_NAME { get; set; }
        public string TABLE_SCHEMA { get; set; }
    }
}
