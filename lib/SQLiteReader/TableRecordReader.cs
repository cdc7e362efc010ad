using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using FileItems;

namespace SQLiteReader
{
    /// <summary>
    /// Reads the records of one table from the cells of its leaf pages, and carves its deleted records from
    /// the freeblocks and unallocated regions of those pages and from the freelist pages of the file.
    /// </summary>
    internal class TableRecordReader
    {
        #region Member Variables
        private readonly PageStore m_objStore;
        private readonly DatabaseTable m_objTable;
        private readonly TableSchema m_objSchema;
        private readonly bool m_blFromJournal;
        private readonly Func<bool> m_fnIsStopped;
        private readonly Action<Record> m_fnRecordFound;
        private readonly Encoding m_objEncoding;
        /// <summary>
        /// Set by each Read. The counters below are never reset, so they add up across calls on the
        /// same instance.
        /// </summary>
        private bool m_blRaiseLive, m_blRaiseDeleted, m_blRaiseSecured;

        public uint m_uiLive;
        public uint m_uiDeleted;
        public uint m_uiSecured;
        #endregion

        /// <summary>
        /// The in-cell and overflow bytes of a payload; each segment is { payload offset, absolute offset, length, page no (0 = in the cell) }.
        /// </summary>
        private class Payload
        {
            public byte[] m_arrData;
            public int m_iLength;
            /// <summary>
            /// MapOffsets relies on the in-cell segment being the only one with page number 0.
            /// </summary>
            public List<long[]> m_lstSegments = new List<long[]>();
        }

        public TableRecordReader(PageStore p_objStore, DatabaseTable p_objTable, Func<bool> p_fnIsStopped, Action<Record> p_fnRecordFound)
        {
            m_objStore = p_objStore;
            m_objTable = p_objTable;
            m_objSchema = TableSchema.Parse(p_objTable.m_strTableSchema);
            m_blFromJournal = p_objTable.m_objTableType == DatabaseTable.DatabaseTableTypes.JOURNAL;
            m_fnIsStopped = p_fnIsStopped;
            m_fnRecordFound = p_fnRecordFound;
            // The same mapping from the header's encoding field as the scan results use; it
            // decodes TEXT values.
            m_objEncoding = p_objStore.m_iTextEncoding == 1 ? Encoding.UTF8 : p_objStore.m_iTextEncoding == 3 ? Encoding.BigEndianUnicode : Encoding.Unicode;
        }

        /// <summary>
        /// Walks the table's pages (or the one page asked for): live records, and with p_blDeleted the carved
        /// deleted and secure-deleted ones; counts each kind and raises the kinds asked for.
        /// </summary>
        public void Read(bool p_blLive, bool p_blDeleted, bool p_blRaiseSecured, int p_iPageNo)
        {
            m_blRaiseLive = p_blLive;
            m_blRaiseDeleted = p_blDeleted;
            m_blRaiseSecured = p_blRaiseSecured;
            foreach (int iPageNo in m_objTable.DataPageNumberList)
            {
                if (m_fnIsStopped())
                {
                    return;
                }
                if (p_iPageNo > 0 && iPageNo != p_iPageNo)
                {
                    continue;
                }
                byte[] arrPage = m_objStore.GetPage(iPageNo, m_blFromJournal, out ulong iOffset);
                // Page 1 starts with the 100-byte database header, so its b-tree header sits at
                // offset 100.
                int iHeader = iPageNo == 1 ? 100 : 0;
                // 13 is a table leaf and 10 an index leaf. Interior pages hold no records and are
                // skipped, as are pages that cannot be read.
                if (arrPage != null && (arrPage[iHeader] == 13 || arrPage[iHeader] == 10))
                {
                    ReadLeafPage(arrPage, iOffset, iHeader, p_blLive, p_blDeleted, false);
                }
            }
            // Freelist pages belong to no table, so every table's whole-table read of the database
            // carves all of them and keeps only the rows that fit its own schema.
            if (p_blDeleted && p_iPageNo <= 0 && !m_blFromJournal)
            {
                ReadFreelist();
            }
        }

        #region Pages
        /// <summary>
        /// Reads a leaf page: its cells (deleted ones when the page is on the freelist), freeblocks and unallocated region.
        /// </summary>
        private void ReadLeafPage(byte[] p_arrPage, ulong p_iOffset, int p_iHeader, bool p_blCells, bool p_blFree, bool p_blFreePage)
        {
            // Only table leaves (13) carry a rowid before the record.
            bool blIntKey = p_arrPage[p_iHeader] == 13;
            int iUsable = m_objStore.m_iUsableSize;
            int iCells = PageStore.Get16(p_arrPage, p_iHeader + 3);
            // A leaf header is 8 bytes, followed by a 2-byte pointer per cell. With 5 cells on a
            // page other than page 1, the pointer array ends at 18. The value is clamped so that a
            // bad cell count cannot reach past the usable size.
            int iPointerEnd = Math.Min(p_iHeader + 8 + 2 * iCells, iUsable);
            // A freelist leaf is read only when its first cell has this table's column count;
            // otherwise it is taken to belong to another table. Freelist pages are read with a
            // header offset of 0, hence the fixed 8.
            if (p_blFreePage && iCells > 0 && !HasColumnCount(p_arrPage, PageStore.Get16(p_arrPage, 8), iUsable))
            {
                return;
            }
            int iContentStart = PageStore.Get16(p_arrPage, p_iHeader + 5);
            // A content start of 0 means 65536, for 64 KiB pages.
            iContentStart = iContentStart == 0 ? 65536 : iContentStart;
            // When only counting the table's own live cells, the header's cell count is enough.
            // Cells on freelist pages are always parsed, since they must pass the deleted-record
            // checks.
            if (p_blCells && !p_blFreePage && m_fnRecordFound == null)
            {
                m_uiLive += (uint)iCells;
            }
            else if (p_blCells)
            {
                for (int i = 0; p_iHeader + 8 + 2 * i + 2 <= iPointerEnd; i++)
                {
                    int iCell = PageStore.Get16(p_arrPage, p_iHeader + 8 + 2 * i);
                    // A pointer inside the pointer array or past the usable size cannot address a
                    // cell.
                    if (iCell >= iPointerEnd && iCell < iUsable)
                    {
                        Record objRecord = ParseCell(p_arrPage, p_iOffset, iCell, iUsable, blIntKey, !p_blFreePage, out int iEnd);
                        if (objRecord != null)
                        {
                            Found(objRecord);
                        }
                    }
                }
            }
            if (!p_blFree)
            {
                return;
            }
            // The set stops a freeblock chain that loops. An offset of 0 ends the chain, since the
            // pointer array always ends at 8 or later.
            HashSet<int> setSeen = new HashSet<int>();
            int iBlock = PageStore.Get16(p_arrPage, p_iHeader + 1);
            while (iBlock >= iPointerEnd && iBlock + 4 <= iUsable && setSeen.Add(iBlock) && !m_fnIsStopped())
            {
                int iSize = PageStore.Get16(p_arrPage, iBlock + 2);
                // A block smaller than its own 4-byte header, or one running past the usable size,
                // ends the walk.
                if (iSize < 4 || iBlock + iSize > iUsable)
                {
                    break;
                }
                CarveFreeblock(p_arrPage, p_iOffset, iBlock, iBlock + iSize, blIntKey, true);
                iBlock = PageStore.Get16(p_arrPage, iBlock);
            }
            // The unallocated region lies between the pointer array and the start of the cell
            // content.
            CarveRegion(p_arrPage, p_iOffset, iPointerEnd, Math.Min(iContentStart, iUsable), blIntKey);
        }

        /// <summary>
        /// Carves the pages of the freelist: trunk pages past their list of leaves, leaf pages as the b-tree pages they were.
        /// </summary>
        private void ReadFreelist()
        {
            HashSet<int> setSeen = new HashSet<int>();
            int iTrunk = m_objStore.m_iFreelistTrunk;
            int iUsable = m_objStore.m_iUsableSize;
            // The same set holds trunks and leaves, so a page listed twice or a trunk chain that
            // loops is read only once.
            while (m_objStore.IsPageNo(iTrunk) && setSeen.Add(iTrunk) && !m_fnIsStopped())
            {
                byte[] arrTrunk = m_objStore.GetPage(iTrunk, false, out ulong iTrunkOffset);
                if (arrTrunk == null)
                {
                    break;
                }
                // A trunk holds the next trunk (4 bytes), a leaf count (4 bytes), then 4-byte leaf
                // page numbers. A count the page cannot hold is taken as 0; with a usable size of
                // 4096, at most 1022 leaves fit.
                int iLeaves = PageStore.Get32(arrTrunk, 4);
                iLeaves = iLeaves < 0 || iLeaves > (iUsable - 8) / 4 ? 0 : iLeaves;
                // The bytes after the leaf list are carved as free space.
                CarveRegion(arrTrunk, iTrunkOffset, 8 + 4 * iLeaves, iUsable, true);
                for (int i = 0; i < iLeaves && !m_fnIsStopped(); i++)
                {
                    int iLeaf = PageStore.Get32(arrTrunk, 8 + 4 * i);
                    byte[] arrLeaf = m_objStore.GetPage(iLeaf, false, out ulong iLeafOffset);
                    if (arrLeaf == null || !setSeen.Add(iLeaf))
                    {
                        continue;
                    }
                    // A page still flagged as a table leaf has its cells read as deleted records;
                    // any other page is carved at every byte.
                    if (arrLeaf[0] == 13)
                    {
                        ReadLeafPage(arrLeaf, iLeafOffset, 0, true, true, true);
                    }
                    else
                    {
                        CarveRegion(arrLeaf, iLeafOffset, 0, iUsable, true);
                    }
                }
                iTrunk = PageStore.Get32(arrTrunk, 0);
            }
        }
        #endregion

        #region Cells
        /// <summary>
        /// Reads a whole cell (payload length, rowid, record) at p_iCell; a live cell as it is, a carved one only
        /// when its record can be a row of the table. Null when there is no such cell.
        /// </summary>
        private Record ParseCell(byte[] p_arrPage, ulong p_iOffset, int p_iCell, int p_iLimit, bool p_blIntKey, bool p_blLive, out int p_iEnd)
        {
            p_iEnd = p_iCell;
            int iPos = p_iCell;
            long lRowId = 0;
            // The payload must be at least 1 byte long and no longer than the file or int.MaxValue
            // / 2, so the array built for it stays within range.
            if (!TryVarint(p_arrPage, ref iPos, p_iLimit, out long lPayload) || lPayload < 1 || lPayload > Math.Min(m_objStore.m_lFileSize, int.MaxValue / 2))
            {
                return null;
            }
            int iRowIdStart = iPos;
            // A carved cell needs a positive rowid; a live one is taken as it is.
            if (p_blIntKey && (!TryVarint(p_arrPage, ref iPos, p_iLimit, out lRowId) || !p_blLive && lRowId < 1))
            {
                return null;
            }
            int iRowIdEnd = iPos;
            List<long> lstTypes;
            // A carved cell is kept only if its header gives exactly one type per column, those
            // types fit the schema, and header plus body come to the stated payload length.
            if (!p_blLive && (!TryTypes(p_arrPage, iPos, p_iLimit, m_objSchema.Count, out lstTypes, out int iBody)
                              || !Fits(lstTypes) || iBody - iPos + BodyLength(lstTypes) != lPayload))
            {
                return null;
            }
            Payload objPayload = ReadPayload(p_arrPage, p_iOffset, iPos, lPayload, p_blIntKey, p_iLimit, out p_iEnd);
            if (objPayload == null)
            {
                return null;
            }
            // A live record whose header cannot be read still yields a record, with no column
            // values.
            if (!TryTypes(objPayload.m_arrData, 0, objPayload.m_iLength, -1, out lstTypes, out int iBodyStart))
            {
                lstTypes = new List<long>();
            }
            // The rowid varint's bytes run from start to end, exclusive. The record spans from the
            // cell's first byte to its last byte, inclusive.
            Record objRecord = BuildRecord(lstTypes, objPayload, iBodyStart, p_blIntKey ? lRowId : (long?)null,
                                           p_iOffset + (ulong)iRowIdStart, p_iOffset + (ulong)iRowIdEnd,
                                           p_iOffset + (ulong)p_iCell, p_iOffset + (ulong)p_iEnd - 1,
                                           p_blLive ? RECORD_TYPE.ACTIVE : RECORD_TYPE.DELETED);
            // A carved record must also read as text where the schema expects text.
            return p_blLive || Readable(objRecord) ? objRecord : null;
        }

        /// <summary>
        /// The local part of a payload and its overflow chain; null when the cell does not fit in its page.
        /// </summary>
        private Payload ReadPayload(byte[] p_arrPage, ulong p_iOffset, int p_iStart, long p_lPayload, bool p_blIntKey, int p_iLimit, out int p_iCellEnd)
        {
            int iUsable = m_objStore.m_iUsableSize;
            // The SQLite limits on the payload kept inside the cell. With a usable size U of 4096:
            // a table leaf may keep 4061 bytes, and the minimum is 489. A 5000-byte payload keeps
            // 489 + (5000 - 489) % 4092 = 908 bytes locally.
            int iMaxLocal = p_blIntKey ? iUsable - 35 : (iUsable - 12) * 64 / 255 - 23;
            int iMinLocal = (iUsable - 12) * 32 / 255 - 23;
            int iLocal = (int)p_lPayload;
            if (p_lPayload > iMaxLocal)
            {
                int iK = iMinLocal + (int)((p_lPayload - iMinLocal) % (iUsable - 4));
                iLocal = iK <= iMaxLocal ? iK : iMinLocal;
            }
            // A payload that spills over is followed in the cell by the 4-byte number of its first
            // overflow page.
            p_iCellEnd = p_iStart + iLocal + (iLocal < p_lPayload ? 4 : 0);
            if (p_iCellEnd > p_iLimit)
            {
                return null;
            }
            Payload objPayload = new Payload();
            // Sized for the whole payload. If the overflow chain breaks, m_iLength stays short and
            // the missing bytes are read as absent.
            objPayload.m_arrData = new byte[p_lPayload];
            Array.Copy(p_arrPage, p_iStart, objPayload.m_arrData, 0, iLocal);
            objPayload.m_lstSegments.Add(new long[] { 0, (long)p_iOffset + p_iStart, iLocal, 0 });
            objPayload.m_iLength = iLocal;
            int iNext = iLocal < p_lPayload ? PageStore.Get32(p_arrPage, p_iStart + iLocal) : 0;
            HashSet<int> setSeen = new HashSet<int>();
            // Stops when the payload is complete, the next number is not a page number, or the
            // chain loops.
            while (objPayload.m_iLength < p_lPayload && m_objStore.IsPageNo(iNext) && setSeen.Add(iNext))
            {
                byte[] arrOverflow = m_objStore.GetPage(iNext, m_blFromJournal, out ulong iOverflowOffset);
                if (arrOverflow == null)
                {
                    break;
                }
                // An overflow page holds the next page number in its first 4 bytes, then up to U -
                // 4 bytes of payload.
                int iCount = (int)Math.Min(p_lPayload - objPayload.m_iLength, iUsable - 4);
                Array.Copy(arrOverflow, 4, objPayload.m_arrData, objPayload.m_iLength, iCount);
                objPayload.m_lstSegments.Add(new long[] { objPayload.m_iLength, (long)iOverflowOffset + 4, iCount, iNext });
                objPayload.m_iLength += iCount;
                iNext = PageStore.Get32(arrOverflow, 0);
            }
            return objPayload;
        }
        #endregion

        #region Carving
        /// <summary>
        /// Looks for whole cells, and for cells under a freeblock header, at every byte of a free region.
        /// </summary>
        private void CarveRegion(byte[] p_arrPage, ulong p_iOffset, int p_iStart, int p_iEnd, bool p_blIntKey)
        {
            for (int iPos = p_iStart; iPos < p_iEnd && !m_fnIsStopped(); )
            {
                // The 4 bytes at iPos, read as a freeblock header: the next block (2 bytes), then
                // the size (2 bytes).
                int iSize = iPos + 4 <= p_iEnd ? PageStore.Get16(p_arrPage, iPos + 2) : 0;
                int iNext = iSize > 0 ? PageStore.Get16(p_arrPage, iPos) : 0;
                Record objRecord = ParseCell(p_arrPage, p_iOffset, iPos, p_iEnd, p_blIntKey, false, out int iCellEnd);
                if (objRecord != null)
                {
                    Found(objRecord);
                    iPos = iCellEnd;
                }
                else if (p_blIntKey && iSize >= 4 && iPos + iSize <= p_iEnd && (iNext == 0 || iNext >= iPos + iSize)
                         && CarveFreeblock(p_arrPage, p_iOffset, iPos, iPos + iSize, true, false))
                {
                    iPos += iSize;
                }
                else
                {
                    // Advancing one byte at a time means a cell parse is tried at every offset of
                    // the region.
                    iPos++;
                }
            }
        }

        /// <summary>
        /// Carves a freeblock, or a cell freed at the start of the cell content area, which SQLite leaves in the
        /// unallocated region with the same 4 bytes written over it: next freeblock and size overwrote the payload
        /// length and rowid, and with small ones the record header size and the first serial type too. An all-zero
        /// freeblock of the page's chain is a secure-deleted cell. True when a record was found at its start.
        /// </summary>
        private bool CarveFreeblock(byte[] p_arrPage, ulong p_iOffset, int p_iBlock, int p_iEnd, bool p_blIntKey, bool p_blChained)
        {
            // Only blocks of the page's chain can count as secure-deleted; a chained block of
            // exactly 4 bytes has no body and counts too.
            bool blZero = p_blChained;
            for (int i = p_iBlock + 4; i < p_iEnd && blZero; i++)
            {
                blZero = p_arrPage[i] == 0;
            }
            if (blZero)
            {
                Found(BuildRecord(new List<long>(), null, 0, null, 0, 0, p_iOffset + (ulong)p_iBlock, p_iOffset + (ulong)p_iEnd - 1, RECORD_TYPE.SECURRED));
                return true;
            }
            int iCount = m_objSchema.Count;
            object[] objBest = null;
            if (p_blIntKey && iCount > 0)
            {
                // header size and first serial type lost: the first type is the rowid alias' NULL, or what the bytes
                // up to the next cell leave for it
                if (TryTypes(p_arrPage, p_iBlock + 4, p_iEnd, iCount - 1, out List<long> lstRest, out int iBody, false))
                {
                    long lRest = BodyLength(lstRest);
                    // Tries every length for the first value that still leaves the rest of the
                    // body inside the block.
                    for (long lFirst = 0; iBody + lFirst + lRest <= p_iEnd; lFirst++)
                    {
                        List<long> lstTypes = new List<long>(lstRest);
                        // A rowid alias in column 0 must be NULL, so one try is enough.
                        lstTypes.Insert(0, m_objSchema.m_iRowIdAlias == 0 ? 0 : InferType(lFirst));
                        // The ranks rate how much was guessed: 0 is a known first type, 1 a lost
                        // header size, 2 an intact header, and 3 an inferred first type. Lower
                        // ranks win.
                        if (Consider(ref objBest, p_arrPage, p_iOffset, p_iBlock, p_iEnd, p_iBlock + 2, lstTypes, iBody, m_objSchema.m_iRowIdAlias == 0 ? 0 : 3, p_blChained)
                            || m_objSchema.m_iRowIdAlias == 0)
                        {
                            break;
                        }
                    }
                }
                // header size lost
                if (TryTypes(p_arrPage, p_iBlock + 4, p_iEnd, iCount, out List<long> lstAll, out iBody, false) && iBody - p_iBlock - 3 < 128)
                {
                    Consider(ref objBest, p_arrPage, p_iOffset, p_iBlock, p_iEnd, p_iBlock + 3, lstAll, iBody, 1, p_blChained);
                }
            }
            // header intact after a long payload length and rowid
            for (int iPos = p_iBlock + 4; iPos < Math.Min(p_iBlock + 13, p_iEnd); iPos++)
            {
                if (TryTypes(p_arrPage, iPos, p_iEnd, iCount, out List<long> lstTypes, out int iBody))
                {
                    Consider(ref objBest, p_arrPage, p_iOffset, p_iBlock, p_iEnd, iPos, lstTypes, iBody, 2, p_blChained);
                }
            }
            // A block found in free space with no record gives false, and the caller moves on one
            // byte. A chained block is always carved further.
            if (objBest == null && !p_blChained)
            {
                return false;
            }
            // The rest of the block, after the best cell or else after the 4-byte header, may hold
            // more cells.
            int iNext = p_iBlock + 4;
            if (objBest != null)
            {
                Found((Record)objBest[0]);
                iNext = (int)objBest[1];
            }
            CarveRegion(p_arrPage, p_iOffset, iNext, p_iEnd, p_blIntKey);
            return objBest != null;
        }

        /// <summary>
        /// Keeps a rebuilt cell of a freeblock when it is a readable row, ranked by whether it ends at the block's
        /// end or where the next cell starts (required for an inferred cell, or under a header found in free space),
        /// then by how little was guessed. True when kept.
        /// </summary>
        private bool Consider(ref object[] p_objBest, byte[] p_arrPage, ulong p_iOffset, int p_iBlock, int p_iEnd,
                              int p_iStart, List<long> p_lstTypes, int p_iBody, int p_iRank, bool p_blChained)
        {
            long lEnd = p_iBody + BodyLength(p_lstTypes);
            if (!Fits(p_lstTypes) || lEnd > p_iEnd)
            {
                return false;
            }
            int iEnd = (int)lEnd;
            // the next cell is whole, or lies under the header SQLite wrote when it freed it, as big as the rest of the block
            bool blBoundary = iEnd == p_iEnd || ParseCell(p_arrPage, p_iOffset, iEnd, p_iEnd, true, false, out int iNextEnd) != null
                              || iEnd + 4 <= p_iEnd && iEnd + PageStore.Get16(p_arrPage, iEnd + 2) == p_iEnd;
            // Ending on a boundary beats rank, then the lower rank wins, and on a tie the earlier
            // cell stays. A cell not ending on a boundary is dropped when it was inferred or found
            // in free space.
            if (!blBoundary && (p_iRank == 3 || !p_blChained) || p_objBest != null
                && ((bool)p_objBest[2] && !blBoundary || (bool)p_objBest[2] == blBoundary && (int)p_objBest[3] <= p_iRank))
            {
                return false;
            }
            Payload objPayload = new Payload();
            // The rebuilt payload has no overflow and its rowid is unknown, so a rowid alias
            // column gets no value.
            objPayload.m_arrData = new byte[iEnd - p_iStart];
            Array.Copy(p_arrPage, p_iStart, objPayload.m_arrData, 0, iEnd - p_iStart);
            objPayload.m_iLength = iEnd - p_iStart;
            objPayload.m_lstSegments.Add(new long[] { 0, (long)p_iOffset + p_iStart, iEnd - p_iStart, 0 });
            Record objRecord = BuildRecord(p_lstTypes, objPayload, p_iBody - p_iStart, null, 0, 0,
                                           p_iOffset + (ulong)p_iBlock, p_iOffset + (ulong)iEnd - 1, RECORD_TYPE.DELETED);
            if (!Readable(objRecord))
            {
                return false;
            }
            // CarveFreeblock and this method read the slots back by position: record, end,
            // boundary, rank.
            p_objBest = new object[] { objRecord, iEnd, blBoundary, p_iRank };
            return true;
        }

        /// <summary>
        /// The serial type of a first column whose header byte was lost, from the bytes its value takes.
        /// </summary>
        private long InferType(long p_lBytes)
        {
            if (p_lBytes <= 0)
            {
                // 0 bytes is NULL. 10 is a reserved type that Fits rejects.
                return p_lBytes == 0 ? 0 : 10;
            }
            if (m_objSchema.IsNumeric(0))
            {
                switch (p_lBytes)
                {
                    // Integer serial types 1 to 4 take as many bytes as their number, type 5 takes
                    // 6, and 8 bytes is a 64-bit integer (6) or a float (7). Other lengths fall
                    // through to a text type, which Fits rejects for a numeric column.
                    case 1: case 2: case 3: case 4: return p_lBytes;
                    case 6: return 5;
                    case 8: return m_objSchema.m_lstTypes[0].ToUpperInvariant().Contains("INT") ? 6 : 7;
                }
            }
            // Text is 13 + 2n and BLOB is 12 + 2n, so 5 bytes give 23 or 22.
            return m_objSchema.IsText(0) || m_objSchema.IsNumeric(0) ? 13 + 2 * p_lBytes : 12 + 2 * p_lBytes;
        }

        /// <summary>
        /// True when carved serial types can be a row of this table: the rowid alias is NULL, a TEXT column holds
        /// no number, a numeric column nothing but numbers, and some other column holds a value.
        /// </summary>
        private bool Fits(List<long> p_lstTypes)
        {
            bool blValue = false;
            for (int i = 0; i < p_lstTypes.Count; i++)
            {
                long lType = p_lstTypes[i];
                // Types 10 and 11 are reserved, and a rowid alias column is stored as NULL. A TEXT
                // column may still hold a BLOB, since only types 1 to 9 are refused there.
                if (lType == 10 || lType == 11 || i == m_objSchema.m_iRowIdAlias && lType != 0
                    || m_objSchema.IsText(i) && lType >= 1 && lType <= 9 || m_objSchema.IsNumeric(i) && lType >= 12)
                {
                    return false;
                }
                // Without this, an all-NULL record of zero-length values would match at almost any
                // byte.
                blValue |= lType != 0 && i != m_objSchema.m_iRowIdAlias;
            }
            return blValue;
        }

        /// <summary>
        /// True when the TEXT values of a carved record read as text, with no control characters or bad bytes.
        /// </summary>
        private bool Readable(Record p_objRecord)
        {
            for (int i = 0; i < m_objSchema.Count; i++)
            {
                string strValue = p_objRecord.m_ColumnList[i].m_strColumnValue;
                if (strValue != null && m_objSchema.IsText(i))
                {
                    foreach (char c in strValue)
                    {
                        // U+FFFD is the character the decoder puts in place of bytes it cannot
                        // decode.
                        if (c < ' ' && c != '\t' && c != '\r' && c != '\n' || c == '\uFFFD')
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True when the cell at p_iCell holds a record with as many values as the table has columns.
        /// </summary>
        private bool HasColumnCount(byte[] p_arrPage, int p_iCell, int p_iLimit)
        {
            int iPos = p_iCell;
            // The rowid is always read, as this is called only for pages flagged as table leaves.
            return TryVarint(p_arrPage, ref iPos, p_iLimit, out long lPayload) && TryVarint(p_arrPage, ref iPos, p_iLimit, out long lRowId)
                   && TryTypes(p_arrPage, iPos, p_iLimit, m_objSchema.Count, out List<long> lstTypes, out int iBody);
        }
        #endregion

        #region Record format
        /// <summary>
        /// Reads a record header at p_iPos: its size, then serial types up to that size (exactly p_iCount of
        /// them unless -1). With p_blSized false there is no size byte and p_iCount types are read.
        /// </summary>
        private static bool TryTypes(byte[] p_arrData, int p_iPos, int p_iLimit, int p_iCount, out List<long> p_lstTypes, out int p_iBody, bool p_blSized = true)
        {
            p_lstTypes = new List<long>();
            p_iBody = p_iPos;
            int iPos = p_iPos;
            long lHeader = long.MaxValue;
            // The header size counts its own varint and must end within the limit.
            if (p_blSized && (!TryVarint(p_arrData, ref iPos, p_iLimit, out lHeader) || lHeader < 1 || p_iPos + lHeader > p_iLimit))
            {
                return false;
            }
            int iHeaderEnd = p_blSized ? p_iPos + (int)lHeader : p_iLimit;
            while (p_blSized ? iPos < iHeaderEnd : p_lstTypes.Count < p_iCount)
            {
                // Reserved types 10 and 11, and the negative values a 9-byte varint can give,
                // cannot start a record.
                if (!TryVarint(p_arrData, ref iPos, iHeaderEnd, out long lType) || lType == 10 || lType == 11 || lType < 0)
                {
                    return false;
                }
                p_lstTypes.Add(lType);
            }
            p_iBody = iPos;
            // A sized header must end exactly at its size. An unsized read with a count of 0 gives
            // an empty list and succeeds.
            return (!p_blSized || iPos == iHeaderEnd) && (p_iCount < 0 || p_lstTypes.Count == p_iCount);
        }

        private static bool TryVarint(byte[] p_arrData, ref int p_iPos, int p_iLimit, out long p_lValue)
        {
            // SQLite varint: up to 8 bytes of 7 bits each, high bit set when more follow, then a
            // 9th byte that gives all 8 bits. For example, 0x81 0x00 is 128.
            p_lValue = 0;
            for (int i = 0; i < 9; i++)
            {
                // False when the varint runs past the limit or the array.
                if (p_iPos >= p_iLimit || p_iPos >= p_arrData.Length)
                {
                    return false;
                }
                byte b = p_arrData[p_iPos++];
                if (i == 8)
                {
                    p_lValue = (p_lValue << 8) | b;
                    return true;
                }
                p_lValue = (p_lValue << 7) | (long)(b & 0x7f);
                if (b < 0x80)
                {
                    return true;
                }
            }
            return true;
        }

        private static long TypeLength(long p_lType)
        {
            switch (p_lType)
            {
                case 1: case 2: case 3: case 4: return p_lType;
                case 5: return 6;
                case 6: case 7: return 8;
            }
            // Types 8 and 9 are the constants 0 and 1 and take no bytes. Type 23 is 5 bytes of
            // text and type 22 is 5 bytes of BLOB.
            return p_lType >= 12 ? (p_lType - 12) / 2 : 0;
        }

        private static long BodyLength(List<long> p_lstTypes)
        {
            long lLength = 0;
            foreach (long lType in p_lstTypes)
            {
                lLength += TypeLength(lType);
            }
            return lLength;
        }

        /// <summary>
        /// A value as text: NULL as null, numbers in invariant form, text decoded, BLOBs in hex.
        /// </summary>
        private string Value(long p_lType, byte[] p_arrData, int p_iPos, int p_iLength)
        {
            // An integer or float cut short by the end of the payload gives no value.
            if (p_lType == 0 || p_lType >= 1 && p_lType <= 7 && p_iLength < TypeLength(p_lType))
            {
                return null;
            }
            if (p_lType >= 12 && p_iLength == 0)
            {
                return string.Empty;
            }
            if (p_lType >= 1 && p_lType <= 6)
            {
                // Big-endian two's complement: the first byte is sign-extended, so FF FE as type 2
                // is -2.
                long lValue = (sbyte)p_arrData[p_iPos];
                for (int i = 1; i < p_iLength; i++)
                {
                    lValue = (lValue << 8) | p_arrData[p_iPos + i];
                }
                return lValue.ToString(CultureInfo.InvariantCulture);
            }
            if (p_lType == 7)
            {
                long lBits = 0;
                for (int i = 0; i < 8; i++)
                {
                    lBits = (lBits << 8) | p_arrData[p_iPos + i];
                }
                // "R" keeps every digit, so the text parses back to the same double.
                return BitConverter.Int64BitsToDouble(lBits).ToString("R", CultureInfo.InvariantCulture);
            }
            if (p_lType == 8 || p_lType == 9)
            {
                return p_lType == 8 ? "0" : "1";
            }
            // Odd types from 13 up are text, decoded in the database encoding as far as the bytes
            // reach; even ones are BLOBs.
            if (p_lType % 2 == 1)
            {
                return m_objEncoding.GetString(p_arrData, p_iPos, p_iLength);
            }
            StringBuilder objHex = new StringBuilder(p_iLength * 2);
            for (int i = 0; i < p_iLength; i++)
            {
                objHex.Append(p_arrData[p_iPos + i].ToString("X2"));
            }
            return objHex.ToString();
        }

        /// <summary>
        /// A record with one column per table column: its value and the absolute offsets of its bytes, in the
        /// cell (start inclusive, end exclusive) and on each overflow page.
        /// </summary>
        private Record BuildRecord(List<long> p_lstTypes, Payload p_objPayload, int p_iBody, long? p_lRowId, ulong p_iRowIdStart, ulong p_iRowIdEnd,
                                   ulong p_iStart, ulong p_iEnd, RECORD_TYPE p_objType)
        {
            Record objRecord = new Record();
            objRecord.m_RecordType = p_objType;
            objRecord.m_objDatabaseRecordTypes = m_blFromJournal ? DatabaseRecordTypes.JOURNAL : DatabaseRecordTypes.SQLITE;
            objRecord.m_strTableName = m_objTable.m_strTableName;
            objRecord.m_iRecordStartOffset = p_iStart;
            objRecord.m_iRecordEndOffset = p_iEnd;
            objRecord.m_objRecordID = new RecordID();
            objRecord.m_objRecordID.m_strRecordID = p_iStart.ToString(CultureInfo.InvariantCulture);
            objRecord.m_objRecordID.m_ObjTableID = m_objTable.m_ObjTableID;
            // One column per schema column, even when the record has fewer types; those past the
            // end get no value.
            objRecord.m_ColumnList = new Column[m_objSchema.Count];
            long lPos = p_iBody;
            for (int i = 0; i < m_objSchema.Count; i++)
            {
                Column objColumn = new Column();
                objColumn.m_strColumnName = m_objSchema.m_lstNames[i];
                objColumn.m_ColumnDataType = m_objSchema.m_lstTypes[i];
                objColumn.m_ListOfOverFlowPageData = new Dictionary<int, OverFlowPageDataInfo>();
                objRecord.m_ColumnList[i] = objColumn;
                if (i >= p_lstTypes.Count)
                {
                    continue;
                }
                long lType = p_lstTypes[i];
                long lLength = TypeLength(lType);
                // A column declared without a type takes the storage class of its value.
                if (objColumn.m_ColumnDataType.Length == 0)
                {
                    objColumn.m_ColumnDataType = lType == 0 ? "NULL" : lType <= 6 || lType == 8 || lType == 9 ? "INTEGER" : lType == 7 ? "REAL" : lType % 2 == 1 ? "TEXT" : "BLOB";
                }
                // A rowid alias is stored as NULL in the record, and its value is the cell's
                // rowid. Carved cells have no rowid, so this column gets no value.
                if (i == m_objSchema.m_iRowIdAlias && lType == 0 && p_lRowId.HasValue)
                {
                    objColumn.m_strColumnValue = p_lRowId.Value.ToString(CultureInfo.InvariantCulture);
                    objColumn.m_iColumnStartIndex = p_iRowIdStart;
                    objColumn.m_iColumnEndIndex = p_iRowIdEnd;
                }
                else
                {
                    // The value is clipped to the bytes actually present, for a payload whose
                    // overflow chain broke off.
                    int iAvailable = (int)Math.Max(0, Math.Min(lLength, p_objPayload.m_iLength - lPos));
                    objColumn.m_strColumnValue = Value(lType, p_objPayload.m_arrData, (int)lPos, iAvailable);
                    MapOffsets(objColumn, p_objPayload, lPos, lPos + lLength);
                }
                // Advanced by the full length even when clipped, so the later columns keep their
                // positions.
                lPos += lLength;
            }
            return objRecord;
        }

        private static void MapOffsets(Column p_objColumn, Payload p_objPayload, long p_lStart, long p_lEnd)
        {
            foreach (long[] arrSegment in p_objPayload.m_lstSegments)
            {
                long lFrom = Math.Max(p_lStart, arrSegment[0]);
                long lTo = Math.Min(p_lEnd, arrSegment[0] + arrSegment[2]);
                // The in-cell segment always sets the start and end. A column lying wholly in
                // overflow gets an empty range at the end of the local bytes.
                if (arrSegment[3] == 0)
                {
                    lFrom = Math.Min(lFrom, arrSegment[0] + arrSegment[2]);
                    p_objColumn.m_iColumnStartIndex = (ulong)(arrSegment[1] + lFrom - arrSegment[0]);
                    p_objColumn.m_iColumnEndIndex = (ulong)(arrSegment[1] + Math.Max(lFrom, lTo) - arrSegment[0]);
                }
                else if (lFrom < lTo)
                {
                    // One entry per overflow page the column's bytes reach, keyed by page number.
                    OverFlowPageDataInfo objOverflow = new OverFlowPageDataInfo();
                    objOverflow.m_iOverFlowPageStartOffset = (ulong)(arrSegment[1] + lFrom - arrSegment[0]);
                    objOverflow.m_iOverFlowPageEndOffset = (ulong)(arrSegment[1] + lTo - arrSegment[0]);
                    p_objColumn.m_ListOfOverFlowPageData[(int)arrSegment[3]] = objOverflow;
                }
            }
        }
        #endregion

        private void Found(Record p_objRecord)
        {
            bool blRaise;
            // Every record is counted, whether or not its kind is raised.
            switch (p_objRecord.m_RecordType)
            {
                case RECORD_TYPE.ACTIVE:
                    m_uiLive++;
                    blRaise = m_blRaiseLive;
                    break;
                case RECORD_TYPE.SECURRED:
                    m_uiSecured++;
                    blRaise = m_blRaiseSecured;
                    break;
                default:
                    m_uiDeleted++;
                    blRaise = m_blRaiseDeleted;
                    break;
            }
            if (blRaise && m_fnRecordFound != null)
            {
                m_fnRecordFound(p_objRecord);
            }
        }
    }
}
