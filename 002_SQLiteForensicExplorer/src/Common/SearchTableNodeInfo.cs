/*
 * A NodeInfo that also carries the record list of a table search.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using HexViewer;
using FileItems;

namespace SQLiteForensicExplorer.Common
{
    public class SearchTableNodeInfo : NodeInfo
    {
        internal List<string> RecordList;
    }

}
