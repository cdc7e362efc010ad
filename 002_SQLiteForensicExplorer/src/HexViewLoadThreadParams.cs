/*
 * Three small holders each pair a page number, defaulting to -1, with raw bytes, a database table
 * or an iterator-type string.
 */
#region Using Directives
using System;
#endregion


class HexViewParseDataThreadParams
{
	internal byte[] m_objData = null;
	internal Int32 m_iPageNo = -1;
}

class HexViewLoadThreadParams
{
	internal SQLiteReader.DatabaseTable m_objDatabaseTable = null;
	internal Int32 m_iPageNo = -1;
}

class UnallocatedParams
{
	internal string m_strIteratorType = string.Empty;
	internal Int32 m_iPageNo = -1;
}
