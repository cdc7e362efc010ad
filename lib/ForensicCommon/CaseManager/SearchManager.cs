using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using FileItems;
using ISearch;

namespace CaseManager
{
    /// <summary>
    /// Purpose : Keyword index of the records of an evidence file, kept in its index folder, and search in it.
    ///           The index holds a line per record: file id, table id, record id and the words of its values.
    /// </summary>
    public class SearchManager
    {
        #region Variables
        /// <summary>
        /// Names of the columns of a found record: file id, table id (under Keyword) and record id.
        /// </summary>
        public enum IndexPropeties
        {
            FileID,
            Keyword,
            RecordID
        }

        private const string INDEX_FILE_NAME = "Keyword.idx";
        private StreamWriter m_objIndexWriter;

        public event SearchDocumentFound OnSearchDocument;
        #endregion

        #region Index
        /// <summary>
        /// Starts a new index in the folder.
        /// </summary>
        public void InitializeIndexWriter(string p_strIndexDir)
        {
            m_objIndexWriter = new StreamWriter(Path.Combine(p_strIndexDir, INDEX_FILE_NAME), false, Encoding.UTF8);
        }

        public void BuildIndex(IndexParams p_objIndexParams)
        {
            Record objRecord = p_objIndexParams.m_objRecord;
            HashSet<string> setWords = new HashSet<string>();
            foreach (Column objColumn in objRecord.m_ColumnList)
            {
                setWords.UnionWith(GetWords(objColumn.m_strColumnValue));
            }
            m_objIndexWriter.WriteLine(p_objIndexParams.m_strFileId + "\t" + objRecord.m_objRecordID.m_ObjTableID.m_strTableID + "\t"
                + objRecord.m_objRecordID.m_strRecordID + "\t" + string.Join(" ", setWords));
        }

        public void CloseIndex()
        {
            m_objIndexWriter.Close();
            m_objIndexWriter = null;
        }
        #endregion

        #region Search
        /// <summary>
        /// Raises OnSearchDocument, before returning, for each record that holds every word of the search item.
        /// </summary>
        public void Search(SearchParams p_objSearchParams)
        {
            string strIndexFile = Path.Combine(p_objSearchParams.m_strIndexFilePath, INDEX_FILE_NAME);
            List<string> lstWords = GetWords(p_objSearchParams.m_strSearchItem);
            if (lstWords.Count == 0 || !File.Exists(strIndexFile))
            {
                return;
            }
            foreach (string strLine in File.ReadLines(strIndexFile, Encoding.UTF8))
            {
                string[] arrParts = strLine.Split('\t');
                if (new HashSet<string>(arrParts[3].Split(' ')).IsSupersetOf(lstWords) && OnSearchDocument != null)
                {
                    Record objRecord = new Record();
                    objRecord.m_ColumnList = new Column[]
                    {
                        new Column { m_strColumnName = IndexPropeties.FileID.ToString(), m_strColumnValue = arrParts[0] },
                        new Column { m_strColumnName = IndexPropeties.Keyword.ToString(), m_strColumnValue = arrParts[1] },
                        new Column { m_strColumnName = IndexPropeties.RecordID.ToString(), m_strColumnValue = arrParts[2] }
                    };
                    OnSearchDocument(objRecord);
                }
            }
        }

        private static List<string> GetWords(string p_strText)
        {
            return Regex.Matches(p_strText ?? string.Empty, @"[\p{L}\p{N}]+").Cast<Match>().Select(objMatch => objMatch.Value.ToLowerInvariant()).ToList();
        }
        #endregion
    }
}
