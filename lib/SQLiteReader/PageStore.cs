/*
 * Reads a SQLite database file and its rollback journal as raw bytes, so that table b-trees can be
 * walked without a SQL engine. The constructor reads the first 100 bytes to tell a database from a
 * bare journal and loads the header fields. It then calls IndexJournal, which maps each database
 * page number to its first image in the journal; GetPage, IsPageNo and WalkBTree all read through
 * that map. GetUnallocated builds on GetPage to find the free gap of one page. Both streams stay
 * open until Dispose, so each instance serves one read pass and must be disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FileItems;
using IDatabaseFile;

namespace SQLiteReader
{
    /// <summary>
    /// The pages of a SQLite database file and of its rollback journal, read straight from their bytes.
    /// A journal holds the images of database pages from before a transaction: read "from the journal",
    /// a page is its journal image when the journal has one, else the database page.
    /// </summary>
    internal class PageStore : IDisposable
    {
        #region Member Variables
        /// <summary>
        /// Compared with the first 16 bytes of the opened file, where the SQLite file format places
        /// this text.
        /// </summary>
        private static readonly byte[] m_arrDatabaseMagic = Encoding.ASCII.GetBytes("SQLite format 3\0");
        /// <summary>
        /// Every journal header after the first must start with these 8 bytes; IsJournalHeader also
        /// accepts 8 zero bytes in their place.
        /// </summary>
        private static readonly byte[] m_arrJournalMagic = { 0xd9, 0xd5, 0x05, 0xf9, 0x20, 0xa1, 0x63, 0xd7 };

        /// <summary>
        /// Null when the opened file is a bare journal; GetPage then returns only pages that have
        /// journal images.
        /// </summary>
        private FileStream m_objDbStream;
        /// <summary>
        /// Null when a database was opened without an existing journal file.
        /// </summary>
        private FileStream m_objJournalStream;

        /// <summary>Database page number -> offset of its first image in the journal.</summary>
        public Dictionary<int, long> m_dicJournalPages = new Dictionary<int, long>();
        /// <summary>
        /// Counts every page record in the journal, repeated page numbers included, while
        /// m_dicJournalPages keeps one entry per page number.
        /// </summary>
        public int m_iJournalPageCount;
        public bool m_blJournalOnly;
        /// <summary>
        /// Comes from the database header; in journal-only mode IndexJournal fills it from the
        /// first journal header, because it is still zero then.
        /// </summary>
        public int m_iPageSize;
        public int m_iUsableSize;
        /// <summary>
        /// Whole pages in the file length; a trailing partial page is not counted, and GetPage
        /// reads database pages only up to this number.
        /// </summary>
        public int m_iPageCount;
        public int m_iHeaderPageCount;
        public int m_iFreelistTrunk;
        public int m_iFreelistCount;
        public int m_iTextEncoding;
        public long m_lFileSize;
        #endregion

        #region Constructor
        /// <summary>
        /// Opens a database file (with its journal when one is given and exists) or a journal file alone.
        /// </summary>
        public PageStore(string p_strFilePath, string p_strJournalPath, EncodingTypes p_objEncoding)
        {
            // Opened once; one of the two stream fields takes ownership, and the failure branches
            // dispose it before throwing.
            FileStream objStream = Open(p_strFilePath);
            m_lFileSize = objStream.Length;
            byte[] arrHeader = ReadAt(objStream, 0, 100);
            if (StartsWith(arrHeader, m_arrDatabaseMagic))
            {
                m_objDbStream = objStream;
                // Page size is big-endian 16 bits at offset 16, where 1 stands for 65536, a value
                // 16 bits cannot hold.
                int iPageSize = Get16(arrHeader, 16);
                m_iPageSize = iPageSize == 1 ? 65536 : iPageSize;
                // Only powers of two from 512 up pass: 4096 & 4095 is 0, while 1000 & 999 is not.
                if (m_iPageSize < 512 || (m_iPageSize & (m_iPageSize - 1)) != 0)
                {
                    objStream.Dispose();
                    throw new InvalidDataException("Bad page size in " + p_strFilePath);
                }
                // Usable size is the page size minus the reserved bytes at the end of each page,
                // given in header byte 20.
                m_iUsableSize = m_iPageSize - arrHeader[20];
                m_iPageCount = (int)(m_lFileSize / m_iPageSize);
                // The in-header page count at offset 28 is used only when the change counter at 24
                // equals the version-valid-for number at 92 and the count is positive; otherwise
                // the count from the file size stands.
                m_iHeaderPageCount = Get32(arrHeader, 24) == Get32(arrHeader, 92) && Get32(arrHeader, 28) > 0 ? Get32(arrHeader, 28) : m_iPageCount;
                m_iFreelistTrunk = Get32(arrHeader, 32);
                m_iFreelistCount = Get32(arrHeader, 36);
                // Low byte of the big-endian text encoding at offset 56: 1 UTF-8, 2 UTF-16le, 3
                // UTF-16be.
                m_iTextEncoding = arrHeader[59];
                // A journal path that is missing or does not exist is not an error; HasJournal
                // then stays false.
                if (!string.IsNullOrEmpty(p_strJournalPath) && File.Exists(p_strJournalPath))
                {
                    m_objJournalStream = Open(p_strJournalPath);
                    IndexJournal();
                }
            }
            else if (IsJournalHeader(arrHeader))
            {
                m_objJournalStream = objStream;
                m_blJournalOnly = true;
                // IndexJournal must run first: it sets the page size that every page read below
                // depends on.
                IndexJournal();
                // Default for a journal that holds no image of page 1.
                m_iUsableSize = m_iPageSize;
                // With no database stream, page 1 can come only from the journal; its first 100
                // bytes are the database header as it stood before the transaction.
                byte[] arrFirstPage = GetPage(1, true, out ulong iOffset);
                if (arrFirstPage != null)
                {
                    m_iUsableSize = m_iPageSize - arrFirstPage[20];
                    m_iTextEncoding = arrFirstPage[59];
                }
            }
            else
            {
                objStream.Dispose();
                throw new InvalidDataException("Not a SQLite database or rollback journal: " + p_strFilePath);
            }
            // Any value outside 1 to 3, such as the 0 left when no header was read, falls back to
            // the caller's encoding: UTF_8 gives 1, UTF_16be gives 3, UTF_16 and UTF_16le give 2.
            if (m_iTextEncoding < 1 || m_iTextEncoding > 3)
            {
                m_iTextEncoding = p_objEncoding == EncodingTypes.UTF_8 ? 1 : p_objEncoding == EncodingTypes.UTF_16be ? 3 : 2;
            }
        }
        #endregion

        #region Pages
        public bool HasJournal
        {
            // False for a journal with a header but no page records.
            get { return m_dicJournalPages.Count > 0; }
        }

        /// <summary>
        /// The bytes of a page and the absolute offset where they stand in their file; null when there is no such page.
        /// </summary>
        public byte[] GetPage(int p_iPageNo, bool p_blFromJournal, out ulong p_iOffset)
        {
            long lOffset;
            // A journal image is returned only when asked for and present; otherwise the database
            // page, so a journal read mixes old images with current pages.
            if (p_blFromJournal && m_dicJournalPages.TryGetValue(p_iPageNo, out lOffset))
            {
                p_iOffset = (ulong)lOffset;
                return ReadAt(m_objJournalStream, lOffset, m_iPageSize);
            }
            // Set before the range check, so the offset is filled even when null is returned; page
            // 3 with 4096-byte pages gives 8192.
            p_iOffset = (ulong)(p_iPageNo - 1) * (ulong)m_iPageSize;
            if (m_objDbStream != null && p_iPageNo >= 1 && p_iPageNo <= m_iPageCount)
            {
                return ReadAt(m_objDbStream, (long)p_iOffset, m_iPageSize);
            }
            return null;
        }

        public bool IsPageNo(int p_iPageNo)
        {
            // A page number beyond the file length still counts when the journal holds an image of
            // it.
            return p_iPageNo >= 1 && (p_iPageNo <= m_iPageCount || m_dicJournalPages.ContainsKey(p_iPageNo));
        }

        /// <summary>
        /// The pages of a b-tree, interior and leaf, in ascending order.
        /// </summary>
        public List<int> WalkBTree(int p_iRootPage, bool p_blFromJournal)
        {
            List<int> lstPages = new List<int>();
            // Each page is visited once, so pointer cycles in damaged files cannot loop forever.
            HashSet<int> setSeen = new HashSet<int>();
            Stack<int> stkPages = new Stack<int>();
            stkPages.Push(p_iRootPage);
            while (stkPages.Count > 0)
            {
                int iPageNo = stkPages.Pop();
                // Child numbers come from raw bytes; out-of-range ones are dropped here instead of
                // read.
                if (!IsPageNo(iPageNo) || !setSeen.Add(iPageNo))
                {
                    continue;
                }
                byte[] arrPage = GetPage(iPageNo, p_blFromJournal, out ulong iOffset);
                // On page 1 the b-tree header follows the 100-byte database header.
                int iHeader = iPageNo == 1 ? 100 : 0;
                byte bType = arrPage == null ? (byte)0 : arrPage[iHeader];
                // Only the b-tree page types pass: 2 and 5 interior, 10 and 13 leaf. Overflow,
                // freelist and unreadable pages are dropped and not descended.
                if (bType != 2 && bType != 5 && bType != 10 && bType != 13)
                {
                    continue;
                }
                lstPages.Add(iPageNo);
                // Interior pages only: each cell begins with a 4-byte left child page, and header
                // offset 8 holds the right-most child.
                if (bType == 2 || bType == 5)
                {
                    // Cell count is at header offset 3; the pointer array follows the 12-byte
                    // interior header.
                    int iCells = Get16(arrPage, iHeader + 3);
                    // Stops where a 2-byte pointer would run past the page, so a corrupt cell
                    // count cannot read out of bounds.
                    for (int i = 0; i < iCells && iHeader + 12 + 2 * i + 2 <= m_iPageSize; i++)
                    {
                        int iCell = Get16(arrPage, iHeader + 12 + 2 * i);
                        if (iCell + 4 <= m_iPageSize)
                        {
                            stkPages.Push(Get32(arrPage, iCell));
                        }
                    }
                    stkPages.Push(Get32(arrPage, iHeader + 8));
                }
            }
            // Sorted by page number, so the result does not keep tree order.
            lstPages.Sort();
            return lstPages;
        }

        /// <summary>
        /// The unallocated region of a b-tree page, between its cell pointer array and its cell content area;
        /// null when the page is not a b-tree page. m_iPageNo is the page's index in its file (offset / page size).
        /// </summary>
        public PageInfo GetUnallocated(int p_iPageNo, bool p_blFromJournal)
        {
            byte[] arrPage = GetPage(p_iPageNo, p_blFromJournal, out ulong iOffset);
            int iHeader = p_iPageNo == 1 ? 100 : 0;
            byte bType = arrPage == null ? (byte)0 : arrPage[iHeader];
            if (bType != 2 && bType != 5 && bType != 10 && bType != 13)
            {
                return null;
            }
            // Cell content area start at header offset 5; a stored 0 stands for 65536.
            int iContentStart = Get16(arrPage, iHeader + 5);
            PageInfo objPageInfo = new PageInfo();
            // For a journal image this is its journal offset divided by the page size, rounded
            // down, not its database page number.
            objPageInfo.m_iPageNo = (int)(iOffset / (ulong)m_iPageSize);
            objPageInfo.m_PageType = p_blFromJournal ? ReaderType.JOURNAL : ReaderType.SQLITE;
            // Starts past the cell pointer array: a header of 8 bytes on leaves or 12 on interior
            // pages, plus 2 per cell. Leaf page 3 with 4096-byte pages and 5 cells: 8192 + 8 + 10
            // = 8210.
            objPageInfo.m_PageUnAllocatedStartOffset = iOffset + (ulong)(iHeader + (bType >= 10 ? 8 : 12) + 2 * Get16(arrPage, iHeader + 3));
            // Ends at the content area start; content starting at 3800 on that page gives 8192 +
            // 3800 = 11992.
            objPageInfo.m_PageUnAllocatedEndOffset = iOffset + (ulong)(iContentStart == 0 ? 65536 : iContentStart);
            return objPageInfo;
        }
        #endregion

        #region Journal
        /// <summary>
        /// Finds the page images of each journal segment: a header padded to the sector size, then records of
        /// a 4-byte page number, the page, and a 4-byte checksum.
        /// </summary>
        private void IndexJournal()
        {
            long lLength = m_objJournalStream.Length;
            long lPos = 0;
            // Each pass reads one 28-byte segment header: record count at 8, sector size at 20,
            // page size at 24.
            while (lPos + 28 <= lLength)
            {
                byte[] arrHeader = ReadAt(m_objJournalStream, lPos, 28);
                int iSector = Get32(arrHeader, 20);
                int iPageSize = Get32(arrHeader, 24);
                // The first header may be zeros in place of the magic; later ones must carry it,
                // and anything else ends the index.
                if (!IsJournalHeader(arrHeader) || lPos > 0 && !StartsWith(arrHeader, m_arrJournalMagic))
                {
                    break;
                }
                if (m_iPageSize == 0)
                {
                    m_iPageSize = iPageSize;
                }
                // A sector size that is not a power of two from 32 to 65536 becomes 512, so the
                // segment arithmetic still advances.
                if (iSector < 32 || iSector > 65536 || (iSector & (iSector - 1)) != 0)
                {
                    iSector = 512;
                }
                // Read as unsigned so that 0xFFFFFFFF is not -1.
                long lRecords = (uint)Get32(arrHeader, 8);
                // A count of 0 or 0xFFFFFFFF means the records run to the end of the file, and
                // that segment is the last one read.
                bool blToEnd = lRecords == 0 || lRecords == 0xFFFFFFFF;
                // Records start one sector after the segment header.
                long lRecord = lPos + iSector;
                // Each record is a 4-byte page number, the page and a 4-byte checksum; a record
                // cut off by the end of the file is not read.
                for (long i = 0; (blToEnd || i < lRecords) && lRecord + m_iPageSize + 8 <= lLength; i++, lRecord += m_iPageSize + 8)
                {
                    int iPageNo = Get32(ReadAt(m_objJournalStream, lRecord, 4), 0);
                    // A zero or negative page number ends this segment's records.
                    if (iPageNo <= 0)
                    {
                        break;
                    }
                    m_iJournalPageCount++;
                    // Only the image closest to the start of the journal is kept; later images of
                    // the same page are counted but not indexed.
                    if (!m_dicJournalPages.ContainsKey(iPageNo))
                    {
                        // Stores the offset of the page bytes, past the 4-byte page number.
                        m_dicJournalPages.Add(iPageNo, lRecord + 4);
                    }
                }
                if (blToEnd)
                {
                    break;
                }
                // Next segment starts at the next sector boundary. Sector 512, page 1024, 3
                // records: 512 + 3 * 1032 = 3608, rounded up to 4096.
                lPos = (lRecord + iSector - 1) / iSector * iSector;
            }
        }
        #endregion

        #region Bytes
        private static FileStream Open(string p_strPath)
        {
            // Shared read, write and delete, so a file another process still holds open can be
            // read.
            return new FileStream(p_strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
        }

        private static byte[] ReadAt(FileStream p_objStream, long p_lOffset, int p_iCount)
        {
            byte[] arrBytes = new byte[p_iCount];
            p_objStream.Seek(p_lOffset, SeekOrigin.Begin);
            int iRead = 0, iNow;
            // One Read may return fewer bytes than asked, hence the loop; at end of file it stops
            // and the rest of the array stays zero.
            while (iRead < p_iCount && (iNow = p_objStream.Read(arrBytes, iRead, p_iCount - iRead)) > 0)
            {
                iRead += iNow;
            }
            return arrBytes;
        }

        /// <summary>
        /// A journal header: the magic, or zeros where SQLite has not yet written it (a journal caught before
        /// its first sync), followed by a valid page size.
        /// </summary>
        private static bool IsJournalHeader(byte[] p_arrHeader)
        {
            int iPageSize = Get32(p_arrHeader, 24);
            return (StartsWith(p_arrHeader, m_arrJournalMagic) || StartsWith(p_arrHeader, new byte[8]))
                   && iPageSize >= 512 && iPageSize <= 65536 && (iPageSize & (iPageSize - 1)) == 0;
        }

        private static bool StartsWith(byte[] p_arrBytes, byte[] p_arrPrefix)
        {
            for (int i = 0; i < p_arrPrefix.Length; i++)
            {
                if (p_arrBytes[i] != p_arrPrefix[i])
                {
                    return false;
                }
            }
            return true;
        }

        public static int Get16(byte[] p_arrBytes, int p_iPos)
        {
            // Big-endian, as SQLite and its journal store integers.
            return (p_arrBytes[p_iPos] << 8) | p_arrBytes[p_iPos + 1];
        }

        public static int Get32(byte[] p_arrBytes, int p_iPos)
        {
            // A set top bit gives a negative result, which IndexJournal's page-number check and
            // IsPageNo reject.
            return (p_arrBytes[p_iPos] << 24) | (p_arrBytes[p_iPos + 1] << 16) | (p_arrBytes[p_iPos + 2] << 8) | p_arrBytes[p_iPos + 3];
        }
        #endregion

        public void Dispose()
        {
            // Either stream may be null, depending on the kind of file opened.
            if (m_objDbStream != null)
            {
                m_objDbStream.Dispose();
            }
            if (m_objJournalStream != null)
            {
                m_objJournalStream.Dispose();
            }
        }
    }
}
