using FileItems;

namespace ISearch
{
    /// <summary>
    /// Raised for each record found by a search.
    /// </summary>
    public delegate void SearchDocumentFound(object p_objRecord);

    /// <summary>
    /// A record to index, with the evidence file it comes from.
    /// </summary>
    public class IndexParams
    {
        public Record m_objRecord;
        /// <summary>
        /// Where the index for m_objRecord is kept. m_strFileId names its evidence file.
        /// </summary>
        public string m_strIndexPath;
        public string m_strFileId;
    }

    /// <summary>
    /// A keyword to search in the index folder of an evidence file.
    /// </summary>
    public class SearchParams
    {
        public string m_strIndexFilePath;
        /// <summary>
        /// The keyword to look up; matches are reported through SearchDocumentFound.
        /// </summary>
        public string m_strSearchItem;
    }
}
