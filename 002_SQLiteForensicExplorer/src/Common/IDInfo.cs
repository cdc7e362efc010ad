using System.Xml.Serialization;
using HexViewer;
using Forensic;
namespace SQLiteForensicExplorer.Common
{
    /// <summary>
    /// This class Contains the ID Information for Node
    /// </summary>
    public class IDInfo
    {
        /// <summary>
        /// No constructor sets these, so each stays null until assigned.
        /// </summary>
        internal string DataBaseID;
        internal string JournalId;
        internal string CaseID;
    }
}
