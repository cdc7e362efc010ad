/*
 * Reads a CREATE TABLE statement into parallel lists of column names and declared types, and finds
 * the column, if any, whose value is the rowid. Parse first blanks out comments while keeping
 * quoted text. It then splits the first parenthesized body at commas that are outside quotes and
 * nesting. For each part it takes the name and the type words that come before the first
 * constraint keyword. Table constraints are not added as columns, but a one-column table PRIMARY
 * KEY is kept and used afterwards when no column was declared INTEGER PRIMARY KEY. IsText and
 * IsNumeric then classify a column by substrings of its stored type.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SQLiteReader
{
    /// <summary>
    /// The columns of a table, parsed from its CREATE TABLE statement.
    /// </summary>
    internal class TableSchema
    {
        #region Member Variables
        /// <summary>
        /// Lazily takes the text before the first whole-word constraint keyword or the end, so
        /// "VARCHAR(20) NOT NULL" gives "VARCHAR(20)" and an empty rest gives "".
        /// </summary>
        private static readonly Regex m_objTypeRegex = new Regex(@"^\s*(?<type>.*?)\s*(\b(CONSTRAINT|PRIMARY|NOT|NULL|UNIQUE|CHECK|DEFAULT|COLLATE|REFERENCES|GENERATED|AS)\b|$)",
                                                                 RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// Only a single-column key matches, because the group admits no comma or parenthesis;
        /// "PRIMARY KEY (a, b)" finds no key.
        /// </summary>
        private static readonly Regex m_objTablePrimaryKeyRegex = new Regex(@"^(CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s*\(\s*(?<col>[^,()]+?)\s*\)",
                                                                            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// Quoted spans are matched first at each position and kept, so a "--" inside a string or
        /// name is not treated as a comment; a block comment with no closing mark runs to the end.
        /// </summary>
        private static readonly Regex m_objCommentRegex = new Regex(@"(?<quoted>""[^""]*""|'[^']*'|`[^`]*`|\[[^\]]*\])|--[^\n]*|/\*.*?(\*/|$)", RegexOptions.Singleline);

        /// <summary>
        /// Parallel with m_lstTypes: index i of each list describes the same column, and a type may
        /// be empty.
        /// </summary>
        public List<string> m_lstNames = new List<string>();
        public List<string> m_lstTypes = new List<string>();

        /// <summary>Index of the INTEGER PRIMARY KEY column, whose value is the rowid; -1 when there is none.</summary>
        public int m_iRowIdAlias = -1;
        #endregion

        public int Count
        {
            get { return m_lstNames.Count; }
        }

        /// <summary>
        /// True when the column has TEXT affinity, which stores no number.
        /// </summary>
        public bool IsText(int p_iColumn)
        {
            string strType = m_lstTypes[p_iColumn].ToUpperInvariant();
            // INT is tested first, as in SQLite's affinity rules: "BIGINT" is not text and
            // "VARCHAR(20)" is text.
            return !strType.Contains("INT") && (strType.Contains("CHAR") || strType.Contains("CLOB") || strType.Contains("TEXT"));
        }

        /// <summary>
        /// True when the column has INTEGER, REAL or NUMERIC affinity.
        /// </summary>
        public bool IsNumeric(int p_iColumn)
        {
            string strType = m_lstTypes[p_iColumn].ToUpperInvariant();
            // An empty type is not numeric, and neither is BLOB; "REAL", "DECIMAL(10,2)" and
            // "DATE" are numeric.
            return strType.Length > 0 && !IsText(p_iColumn) && !strType.Contains("BLOB");
        }

        public static TableSchema Parse(string p_strSql)
        {
            TableSchema objSchema = new TableSchema();
            // Comments become a space rather than nothing, so the tokens on either side do not
            // join; null input gives an empty schema.
            string strSql = m_objCommentRegex.Replace(p_strSql ?? string.Empty, objMatch => objMatch.Groups["quoted"].Success ? objMatch.Value : " ");
            int iOpen = IndexOutsideQuotes(strSql, '(', 0);
            if (iOpen < 0)
            {
                return objSchema;
            }
            List<string> lstParts = new List<string>();
            // iEnd defaults to the length, so a list with no closing parenthesis runs to the end.
            int iDepth = 0, iStart = iOpen + 1, iEnd = strSql.Length;
            for (int i = iOpen + 1; i < strSql.Length; i++)
            {
                char c = strSql[i];
                if (c == '"' || c == '\'' || c == '`' || c == '[')
                {
                    // CloseQuote returns the closing index, and the loop's i++ steps past it, so
                    // brackets and commas inside names are ignored.
                    i = CloseQuote(strSql, i);
                }
                else if (c == '(')
                {
                    iDepth++;
                }
                else if (c == ')' && iDepth-- == 0)
                {
                    iEnd = i;
                    break;
                }
                else if (c == ',' && iDepth == 0)
                {
                    lstParts.Add(strSql.Substring(iStart, i - iStart));
                    iStart = i + 1;
                }
            }
            lstParts.Add(strSql.Substring(iStart, iEnd - iStart));
            // Only the text from the closing parenthesis onward is searched, so a column named
            // WITHOUT does not count.
            bool blWithoutRowId = Regex.IsMatch(strSql.Substring(iEnd), @"\bWITHOUT\s+ROWID\b", RegexOptions.IgnoreCase);

            string strPrimaryKey = null;
            foreach (string strPart in lstParts)
            {
                string strDef = strPart.Trim();
                if (strDef.Length == 0)
                {
                    continue;
                }
                // An unquoted name ends at whitespace or '(', so "CHECK(x>0)" gives "CHECK".
                int iNameEnd = "\"'`[".IndexOf(strDef[0]) >= 0 ? CloseQuote(strDef, 0) + 1 : NameEnd(strDef);
                string strName = strDef.Substring(0, iNameEnd);
                string strRest = strDef.Substring(iNameEnd);
                // The test runs before Unquote, so a column written as "check" keeps its quotes
                // here and is taken as a column.
                if (Regex.IsMatch(strName, "^(CONSTRAINT|PRIMARY|UNIQUE|CHECK|FOREIGN)$", RegexOptions.IgnoreCase))
                {
                    Match objMatch = m_objTablePrimaryKeyRegex.Match(strDef);
                    if (objMatch.Success)
                    {
                        strPrimaryKey = Unquote(objMatch.Groups["col"].Value);
                    }
                    continue;
                }
                string strType = m_objTypeRegex.Match(strRest).Groups["type"].Value;
                // The type must be exactly INTEGER, and a key declared DESC is excluded, following
                // SQLite's rowid-alias rule; "INT PRIMARY KEY" is not an alias.
                if (strType.ToUpperInvariant() == "INTEGER" && Regex.IsMatch(strRest, @"\bPRIMARY\s+KEY\b(?!\s+DESC)", RegexOptions.IgnoreCase))
                {
                    // Count is read before the Add below, so it equals the new column's index.
                    objSchema.m_iRowIdAlias = objSchema.Count;
                }
                objSchema.m_lstNames.Add(Unquote(strName));
                objSchema.m_lstTypes.Add(strType);
            }
            if (objSchema.m_iRowIdAlias < 0 && strPrimaryKey != null)
            {
                int iColumn = objSchema.m_lstNames.FindIndex(s => string.Equals(s, strPrimaryKey, System.StringComparison.OrdinalIgnoreCase));
                if (iColumn >= 0 && objSchema.m_lstTypes[iColumn].ToUpperInvariant() == "INTEGER")
                {
                    objSchema.m_iRowIdAlias = iColumn;
                }
            }
            if (blWithoutRowId)
            {
                // A WITHOUT ROWID table has no rowid, so any alias found above is dropped.
                objSchema.m_iRowIdAlias = -1;
            }
            return objSchema;
        }

        #region Tokens
        private static int IndexOutsideQuotes(string p_strText, char p_cFind, int p_iFrom)
        {
            for (int i = p_iFrom; i < p_strText.Length; i++)
            {
                if ("\"'`[".IndexOf(p_strText[i]) >= 0)
                {
                    i = CloseQuote(p_strText, i);
                }
                else if (p_strText[i] == p_cFind)
                {
                    return i;
                }
            }
            return -1;
        }

        private static int CloseQuote(string p_strText, int p_iOpen)
        {
            // '[' closes with ']'; every other quote closes with the same character.
            char cClose = p_strText[p_iOpen] == '[' ? ']' : p_strText[p_iOpen];
            int iClose = p_strText.IndexOf(cClose, p_iOpen + 1);
            // An unclosed quote reports the last index, so the scanning loops end there.
            return iClose < 0 ? p_strText.Length - 1 : iClose;
        }

        private static int NameEnd(string p_strText)
        {
            int i = 0;
            while (i < p_strText.Length && !char.IsWhiteSpace(p_strText[i]) && p_strText[i] != '(')
            {
                i++;
            }
            return i;
        }

        private static string Unquote(string p_strName)
        {
            string strName = p_strName.Trim();
            if (strName.Length >= 2 && "\"'`[".IndexOf(strName[0]) >= 0)
            {
                // The first and last characters are removed: "[my col]" gives "my col".
                return strName.Substring(1, strName.Length - 2);
            }
            return strName;
        }
        #endregion
    }
}
