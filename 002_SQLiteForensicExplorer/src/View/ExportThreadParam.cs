/*
 * Bundles a source and a destination file path into one object; both start as empty strings, not
 * null.
 */
using System.Collections.Generic;
using CommonUtility;
using Logger;

namespace SQLiteForensicExplorer.View
{
    class ExportThreadParam
    {
        public string m_strSourceFilePath = string.Empty;
        public string m_strDestFilePath = string.Empty;
    }
}
