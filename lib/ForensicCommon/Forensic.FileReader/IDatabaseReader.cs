using FileItems;
using IDatabaseFile;

namespace Forensic.FileReader
{
    /// <summary>
    /// Handler of every reader event; the item is a table, a record, a ScanCompletedParams or a progress percentage.
    /// </summary>
    public delegate void ReaderEventHandler(object p_objItem);

    /// <summary>
    /// A reader plug-in: the tables it finds and the records it reads from them.
    /// </summary>
    public interface IDatabaseReader
    {
        event ReaderEventHandler eGetTable;
        event ReaderEventHandler eRecordFound;
        event ReaderEventHandler eTableComplete;

        /// <summary>
        /// Raises eRecordFound for each record asked for, then eTableComplete, before it returns.
        /// </summary>
        void GetTableRecord(Table p_objTable, RecordParams p_objRecordParams);

        /// <summary>
        /// Fills the unallocated region of the page asked for; null when the page has none.
        /// </summary>
        PageInfo getPageInfo(PageInfo p_objPageInfo);
    }

    /// <summary>
    /// Scanning side of a reader plug-in.
    /// </summary>
    public interface ISysFileReader
    {
        event ReaderEventHandler eScanCompleted;
        event ReaderEventHandler eScanProgress;

        /// <summary>
        /// Blocking: raises eGetTable per table, eScanProgress, then eScanCompleted.
        /// </summary>
        void Scan(ScanParams p_objScanParams);

        /// <summary>
        /// Stops a running scan or record read; may be called from another thread.
        /// </summary>
        void StopScan(StopParam p_objStopParam);
    }

    /// <summary>
    /// The class of a reader plug-in that the host finds by name and creates.
    /// </summary>
    public abstract class IDatabaseReaderFactory
    {
        public abstract IDatabaseReader CreateInstance(CreateDatabaseParams p_objCreateParams, string p_strReaderName);
    }
}
