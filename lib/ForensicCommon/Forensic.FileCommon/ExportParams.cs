namespace Forensic.FileCommon
{
    /// <summary>
    /// Progress of an export: where it goes, how many items and how far it is.
    /// </summary>
    public class ExportParams
    {
        public string m_strDestPath;
        public int m_intExportPercent;
        /// <summary>
        /// This is the only property here. Code that reads members by property alone misses the two
        /// fields.
        /// </summary>
        public int m_intTotalItems { get; set; }
    }
}
