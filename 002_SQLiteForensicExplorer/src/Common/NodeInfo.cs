/*
 * Describes one tree node by ID, name, type, file path and table. IDInfo links it to database,
 * journal and case IDs, and subclasses extend it.
 */
using System.Xml.Serialization;
using HexViewer;
using Forensic;
using SQLiteReader;
namespace SQLiteForensicExplorer.Common
{
    /// <summary>
    /// class contains node information
    /// </summary>
    public class NodeInfo
    {
        internal IDInfo m_objIDInfo;

        internal string NodeId;

        internal Enumerators.NodeTypes NodeType;

        internal DatabaseTable.DatabaseTableTypes NodeDatabaseType;

        internal string NodeName;

        internal string m_strFilePath;

        internal DatabaseTable objTable;
    }

}
