/*
 * A NodeInfo for one record, with its start and end offsets, record type and record object.
 */
using System.Xml.Serialization;
using HexViewer;
using FileItems;

namespace SQLiteForensicExplorer.Common
{
    public class TableRecordInfo : NodeInfo
    {
        internal ulong RecordStartOffset;
        internal ulong RecordEndOffset;
        internal RECORD_TYPE RecordType;
        internal object RecordObject;
    }
}
