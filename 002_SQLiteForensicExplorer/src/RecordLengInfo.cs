/*
 * Holds one record's start and end offsets, payload length, overflow flag, source record, file
 * path and cell value.
 */
using System;
using System.Drawing.Design;
public class RecordLengInfo
{

    internal ulong RecordStartOffset;
    internal ulong RecordEndOffset;
    internal int PayloadLength;
    internal int IsOverFlowPage;
    internal FileItems.Record m_objSQLiteRecord = null;
    internal string m_strFilePath;
    internal Object m_strCellValue;
}
