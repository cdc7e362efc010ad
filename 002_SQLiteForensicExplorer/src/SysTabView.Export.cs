/*
 * Exports what the tab control shows to files: one database page's bytes as a PDF hex dump, the
 * property grid's selected object, and active or deleted record lists through the manager's
 * writer. The hex path reads one page of bytes from the database file and hands it to a
 * BackgroundWorker. The worker lays the bytes out as HTML rows of 16, inserts highlight spans,
 * renders the HTML to PDF and writes it under the export destination folder. Record exports ask
 * for a destination through ContextExport, store the chosen export type in the shared view DTO,
 * then open a writer, save each record and commit; the configured StorageMode decides between one
 * combined file and per-table files. Long-running exports show a modal SysWaitProgressView that
 * the worker's completion handler closes, and most methods log exceptions instead of throwing
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Forensic.FileCommon;
using SQLiteForensicExplorer.Common;
using SQLiteForensicExplorer.Presenter;
using NReco.PdfGenerator;
using SQLiteForensicExplorer.View;
using FileItems;

namespace SQLiteForensicExplorer
{
    public partial class SysTabView : UserControl
    {
        #region HEX VIEW EVENT
        /// <summary>
        /// Reads the current page number, the database page size and the file path from the shared
        /// view DTO. It fetches page-size bytes starting at the hex view's previous offset and
        /// passes them to ParseData, which blocks behind a modal wait dialog until the PDF is
        /// written. It follows the same steps as ExportHex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnEport_Click(object sender, EventArgs e)
        {
            try
            {
                int _iPageNo = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo;
                int _iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                string _strDBPath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                // The read starts at m_intPrevOffset and covers exactly one database page, so the
                // PDF holds the page last shown in the hex viewer.
                byte[] _objHexData = this.hexView1.sysHexViewer1.GetByteProvider((long)m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset, _iPageSize, _strDBPath);
                ParseData(_objHexData, _iPageNo);
                
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnEport_Click", ex);
            }
        }

        /// <summary>
        /// Public entry for the hex PDF export, reached from btnExportHex_Click. It reads the page
        /// number, page size and file path, fetches one page of bytes, and hands them to ParseData.
        /// Any failure, including a failed byte fetch, is logged and no PDF is produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportHex()
        {
            try
            {
                int _iPageNo = m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_iCurrentPageNo;
                int _iPageSize = m_objViewDTO.m_objSysTreeViewDTO.m_objDatabaseInfo.m_intDBPageSize;
                string _strDBPath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                byte[] _objHexData = this.hexView1.sysHexViewer1.GetByteProvider((long)m_objViewDTO.m_objSysTabViewDTO.objHexViewInfo.m_intPrevOffset, _iPageSize, _strDBPath);
                ParseData(_objHexData, _iPageNo);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ExoprtHex", ex);
            }
        }

        /// <summary>
        /// Starts the background parse and then blocks the caller in ShowDialog until the
        /// completion handler closes the wait dialog. RunWorkerAsync is called before ShowDialog
        /// because ShowDialog does not return until the dialog closes. The completion event is
        /// raised through the UI synchronization context, so it is handled by the dialog's message
        /// loop even if the work finishes first. The dialog is stored in m_objSysWaitProgressView
        /// so that the completion handler can reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParseData(byte[] p_objHexData, int p_iPageNo)
        {
            BackgroundWorker _objWorkerParseHex = new BackgroundWorker();
            _objWorkerParseHex.DoWork += new DoWorkEventHandler(objBgForParseData_DoWork);
            _objWorkerParseHex.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objBgForParseData_RunWorkerCompleted);
            // The bytes and the page number travel to the worker as one argument object, because
            // DoWork receives only e.Argument.
            var _objHexParseData = new HexViewParseDataThreadParams();
            _objHexParseData.m_objData = p_objHexData;
            _objHexParseData.m_iPageNo = p_iPageNo;
            m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO,m_objNavigator,m_objManager);
            m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
            m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
            m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_LOADING", ResourceMapper.APP_LANGUAGE);
            _objWorkerParseHex.RunWorkerAsync(_objHexParseData);
            m_objSysWaitProgressView.ShowDialog();
        }

        /// <summary>
        /// Runs on the UI thread when parsing ends. IsStopWorking is set before Close, which lets
        /// the wait view tell a finished job apart from a user close. ShowDialog in ParseData then
        /// returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBgForParseData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (m_objSysWaitProgressView != null)
            {
                m_objSysWaitProgressView.IsStopWorking = true;
                m_objSysWaitProgressView.Close();
            }
        }

        /// <summary>
        /// Worker body that builds the hex dump. Each row of up to 16 bytes adds a hex line to one
        /// builder and a text line to a second builder. Highlight spans for the page are then
        /// inserted into the hex text, the two columns are wrapped in an HTML table under a page
        /// header, and the result is sent to CreatePDF. It runs off the UI thread, and errors are
        /// only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objBgForParseData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int _iPageNo = -1;
            byte[] _objGroup = null;
            StringBuilder _objHexBuilder = new StringBuilder();
            StringBuilder _objAsciiString = new StringBuilder();
            StringBuilder _ObjFinalBuilder = new StringBuilder();
            HexViewParseDataThreadParams _objHexParseData = (HexViewParseDataThreadParams)e.Argument;
            string _strGroupStr;

            try
            {
                var _objHexData = _objHexParseData.m_objData;
                _iPageNo = _objHexParseData.m_iPageNo;
                int _iStrLenght = 0;
                // Walks the page 16 bytes at a time; the last row takes whatever remains. For
                // example, a 4096-byte page gives 256 full rows, and 20 bytes give one row of 16
                // and one of 4.
                while (_iStrLenght < _objHexData.Length)
                {
                    if (16 > (_objHexData.Length - _iStrLenght))
                    {
                        _objGroup = new byte[_objHexData.Length - _iStrLenght];
                    }
                    else
                    {
                        _objGroup = new byte[16];
                    }

                    Array.Copy(_objHexData, _iStrLenght, _objGroup, 0, _objGroup.Length);

                    // One full row becomes 16 × 8 = 128 characters ("XX&nbsp;" per byte), plus the
                    // 4-character "<br>" that ConvertStringInHtml appends. GetHighLightedPosition
                    // relies on this 132-character row layout.
                    _strGroupStr = ByteArrayToString(_objGroup);
                    GetStringFromArray(_objGroup, ref _objAsciiString);
                    ConvertStringInHtml(_strGroupStr, ref _objHexBuilder);
                    _iStrLenght = _iStrLenght + _objGroup.Length;
                    
                }

                // Highlights are applied only after all rows exist, because the span offsets are
                // computed from the complete hex text.
                GetHighLightedPosition(_iPageNo, ref _objHexBuilder);
                // Header values come from m_objPageInfo rather than from the bytes just parsed, so
                // that field must already describe the same page. The hex and text columns sit
                // side by side in one table row.
                string _strHtml = "<html><head><font face=\"Lucida Console\"><h3 align=\"left\">" + "PAGE NO:" + m_objPageInfo.PAGE_N0 + "<br>" + "PAGE SIZE:" + m_objPageInfo.PAGE_SIZE + "<br>" + "PAGE START OFFSET:" + m_objPageInfo.PAGE_STARTOFFEST + "<br>" + "PAGE END OFFSET:" + m_objPageInfo.PAGE_ENDOFFSET + "</h3>" +
                    "<table style=\"width:100\" cellspacing=\"20\"><tr><td>" + _objHexBuilder + "</td><td>" + _objAsciiString + "</td></tr></table></font></head></html>";
                _ObjFinalBuilder.Insert(0, _strHtml);
                CreatePDF(_ObjFinalBuilder, _iPageNo);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "objBgForParseData_DoWork", ex);
            }
        }

        /// <summary>
        /// Renders the HTML to PDF bytes first, then builds the file name. The base name depends on
        /// the node type: a database node's name without its extension, a deleted node's root name,
        /// or the plain node name otherwise. A positive page number adds "-HexPageNo-N". Otherwise
        /// the grid's current row, counted from 1, adds "-HexRecordNo-N", and with no current row
        /// the suffix is "-HexDeletedRecord". For example, a database node "chat.db" on page 3
        /// gives "chat-HexPageNo-3.pdf".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CreatePDF(StringBuilder p_objStringBuilder, int p_iPageNo)
        {
            var _objConverter = new HtmlToPdfConverter();
            string _strPdfFileName = string.Empty;
            try
            {
                // The second argument to GeneratePdf is the cover page HTML, so null produces a
                // PDF with no cover page.
                var pdfBytes = _objConverter.GeneratePdf(p_objStringBuilder.ToString(), null);

                if (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType.Equals(Common.Enumerators.NodeTypes.DATABASENODE))
                {
                    _strPdfFileName = Path.GetFileNameWithoutExtension(m_objViewDTO.m_objSysTreeViewDTO.m_strNodeName);
                }
                else if (m_objViewDTO.m_objSysTreeViewDTO.m_NodeType.Equals(Common.Enumerators.NodeTypes.DELETED))
                {
                    _strPdfFileName = m_objViewDTO.m_objSysTreeListViewDTO.m_strRootNodeName;
                }
                else
                {
                    _strPdfFileName = m_objViewDTO.m_objSysTreeViewDTO.m_strNodeName;
                }
                 
                // DoWork starts with a page number of -1 and takes the real value from the thread
                // arguments. Page numbers of zero or below therefore fall through to the
                // grid-based record naming.
                if (p_iPageNo > 0)
                {
                    _strPdfFileName = _strPdfFileName + "-HexPageNo-" + p_iPageNo;
                }
                else
                {
                    if (this.sysDotNetBarDataGridView1.CurrentRow != null)
                    {
                        int _iRowIndex = this.sysDotNetBarDataGridView1.CurrentRow.Index + 1;
                        _strPdfFileName = _strPdfFileName + "-HexRecordNo-" + _iRowIndex;
                    }
                    else
                    {
                        _strPdfFileName = _strPdfFileName + "-HexDeletedRecord";
                    }
                }
                // Characters that cannot appear in a file name are removed before the destination
                // folder and ".pdf" are added. The path returned by getNewFileSequence is the one
                // that gets written.
                _strPdfFileName = m_objManager.RemoveInvalidCharsFromFileName(_strPdfFileName);
                string _strFilePath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + _strPdfFileName + ".pdf";
                _strFilePath = m_objManager.getNewFileSequence(_strFilePath);
                File.WriteAllBytes(_strFilePath, pdfBytes);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "CreatePDF", ex);
            }
        }

        /// <summary>
        /// Appends one hex row and ends it with "&lt;br&gt;", which is the 4-character line break
        /// counted by the offset arithmetic in GetHighLightedPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertStringInHtml(string p_strHexInput, ref StringBuilder p_objStringBuilder)
        {
            try
            {
                p_objStringBuilder.Append(p_strHexInput + "<br>");
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ConvertStringInHtml", ex);
            }
        }

        /// <summary>
        /// Returns false when p_index falls inside any highlight range, after both ends are shifted
        /// by p_NewLineTagCount, and reports that range's list index through p_IndexOfObjectInList.
        /// Otherwise it returns true. For example, with start 10, end 40 and a count of 4, index 20
        /// is tested against 14..44, so the result is false. The first matching entry in list order
        /// wins, and an empty list gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckValidationOfTags(List<RecordHighlightInfo> p_objRecordHighlightInfo, int p_index, int p_NewLineTagCount, ref int p_IndexOfObjectInList)
        {
            bool _bIsAddNewLine = true;
            try
            {
                for (int _iCou = 0; _iCou < p_objRecordHighlightInfo.Count; _iCou++)
                {
                    if (p_objRecordHighlightInfo[_iCou].StartHighlightedTagPos + p_NewLineTagCount <= p_index)
                    {
                        if (p_index <= p_objRecordHighlightInfo[_iCou].EndHighlightedTagPos + p_NewLineTagCount)
                        {
                            p_IndexOfObjectInList = _iCou;
                            return false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "CheckValidationOfTags", ex);
            }
            return _bIsAddNewLine;
        }

        /// <summary>
        /// Formats the integer as uppercase hex with a "0x" prefix; for example, 255 gives "0xFF".
        /// The exception path returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetOffset(int p_iPageNo)
        {

            string _strHexLastLine = string.Empty;
            string _strOffset;
            try
            {
                _strOffset = String.Format("0x{0:X}", p_iPageNo);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "GetOffset", ex);
                return _strHexLastLine;
            }
            return _strOffset;
        }

        /// <summary>
        /// Decodes the row as UTF-8 and makes newline, carriage return and NUL characters visible
        /// as two-character escapes. It pads the result to 32 characters with NUL, HTML-encodes it,
        /// and appends it to the text column with a "&lt;br&gt;". A 16-byte plain ASCII row decodes
        /// to 16 characters and gains 16 NULs. Text already longer than 32 characters, for example
        /// after many escapes, is appended without padding. The unencoded text is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetStringFromArray(byte[] p_objArr, ref StringBuilder p_objStringBuilder)
        {
            string _strAscii = string.Empty;
            try
            {
                _strAscii = System.Text.Encoding.UTF8.GetString(p_objArr, 0,
                                 p_objArr.Length);
                _strAscii = _strAscii.Replace("\n", "\\n").Replace("\r", "\\r").Replace("\0", "\\0");
                if (_strAscii.Length != 32)
                {
                    _strAscii = _strAscii.PadRight(32, Convert.ToChar('\0'));
                   
                }
                p_objStringBuilder.Append(System.Net.WebUtility.HtmlEncode(_strAscii) + "<br>");

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "GetStringFromArray", ex);
            }
            return _strAscii;
        }

        /// <summary>
        /// Wraps each highlighted byte range of the page in a coloured span, editing the hex
        /// builder in place. It always returns null. Ranges are sorted first, so tags are inserted
        /// from the front of the text toward the back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecordHighlightInfo GetHighLightedPosition(int p_iPageNo, ref StringBuilder p_objHexBuilder)
        {
            int _iStartTagPos = -1;
            int _iEndTagPos = -1;
            int _iExtraLghForTag = p_objHexBuilder.Length;
            try
            {
                // The page number is the key into the stored highlight lists. If this lookup or a
                // later insert throws, the error is logged and any spans already inserted stay in
                // the builder.
                List<RecordHighlightInfo> _objRecordHighlightInfoList = m_objRecordHighLightInfoList[p_iPageNo];
                _objRecordHighlightInfoList.Sort(RecordHighlightInfo.SortObjRecordHighlightInfo);

                for (int iCou = 0; iCou < _objRecordHighlightInfoList.Count; iCou++)
                {
                    int _iNbspLength, _iBrTagLength;

                    _iStartTagPos = _objRecordHighlightInfoList[iCou].StartLineNo * 16 + _objRecordHighlightInfoList[iCou].StartColumnNo;
                    _iEndTagPos = _objRecordHighlightInfoList[iCou].EndLineNo * 16 + _objRecordHighlightInfoList[iCou].EndColumnNo;

                    // The byte index is converted to a text offset. Byte 19 gives 38 hex digits,
                    // plus 19 × 6 = 114 for the "&nbsp;" entities, plus (38 / 32) × 4 = 4 for one
                    // "<br>", which is 156. Row 0 occupies 16 × 8 + 4 = 132 characters and three
                    // more bytes add 24, so 156 is where byte 19 starts. The builder's growth
                    // since entry accounts for the tags already inserted.
                    _iStartTagPos = _iStartTagPos * 2;
                    _iNbspLength = (_iStartTagPos / 2) * 6;
                    _iBrTagLength = (_iStartTagPos / 32) * 4;
                    _iStartTagPos = _iStartTagPos + _iNbspLength + _iBrTagLength + (p_objHexBuilder.Length - _iExtraLghForTag);
                    
                    string startTag = "<span style= \"background-color: " + _objRecordHighlightInfoList[iCou].ColorCode + "\">";
                    p_objHexBuilder.Insert(_iStartTagPos, startTag);

                    // The end offset uses the same formula, but it is measured after the start tag
                    // has been added, so the growth term already includes that tag's length.
                    _iEndTagPos = _iEndTagPos * 2;
                    _iNbspLength = _iEndTagPos / 2 * 6;
                    _iBrTagLength = _iEndTagPos / 32 * 4;
                    // The first range uses the plain offset, while every later range adds 2 more
                    // characters before "</span>" is placed.
                    if (iCou == 0)
                    {
                        _iEndTagPos = _iEndTagPos + _iNbspLength + _iBrTagLength + (p_objHexBuilder.Length - _iExtraLghForTag);
                    }
                    else
                    {
                        _iEndTagPos = _iEndTagPos + _iNbspLength + _iBrTagLength + (p_objHexBuilder.Length - _iExtraLghForTag) + 2;
                    }
                    p_objHexBuilder.Insert(_iEndTagPos, "</span>");
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "GetHighLightedPosition", ex);
            }
            return null;
        }

        /// <summary>
        /// Inserts "&lt;br&gt;" breaks every 32 characters of text, starting at index 32. When a
        /// break lands inside a highlighted range, it closes the line, reopens the highlight with
        /// that range's StartTag, and appends a RecordHighlightInfo for the reopened part. Tag
        /// positions are compared after adding how much the builder has grown since entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNewLineChar(ref StringBuilder p_objHexBuilder, ref List<RecordHighlightInfo> objRecordHighlightInfo)
        {
            bool _bIsAddNewLine = false;
            int _iNewLineLength = 0;
            int _iIndex = -1;
            int _iObjectIndex = -1;
            int _iOpeningTagIndex = -1;
            int _iTextLengthBeforeSeconndOpen = -1;
            int _iExtraLghForTag = p_objHexBuilder.Length;
            int _iNewLineTagLength = -1;
            int _iOldLineTagLength = -1;
            RecordHighlightInfo _objRecordHighlightInfo = new RecordHighlightInfo();
            try
            {
                for (int _iCou = 32; _iCou < p_objHexBuilder.Length; _iCou++)
                {
                    _iNewLineTagLength = p_objHexBuilder.Length - _iExtraLghForTag;

                    _bIsAddNewLine = CheckValidationOfTags(objRecordHighlightInfo, _iCou, _iNewLineTagLength, ref _iObjectIndex);
                    if (_bIsAddNewLine == true)
                    {
                        // After inserting "<br>", the index moves 35 positions plus the loop's own
                        // increment, which skips the 4-character tag and the next 32 characters.
                        p_objHexBuilder.Insert(_iCou, "<br>");
                        _iIndex = _iCou;
                        _iNewLineLength++;
                        _iCou = _iCou + 35;
                    }
                    else
                    {
                        _iNewLineTagLength = p_objHexBuilder.Length - _iExtraLghForTag;
                        // If the index sits on a tag's opening '<', it moves to that tag's closing
                        // '>' so that no break is inserted inside the tag.
                        if (p_objHexBuilder[_iCou] == '<')
                        {
                            for (; p_objHexBuilder[_iCou] != '>'; _iCou++)
                            {

                            }
                        }
                        // The break position is measured from the range's opening tag: the tag is
                        // skipped, then whatever remains of the current 32-character line after
                        // the previous break.
                        _iOpeningTagIndex = objRecordHighlightInfo[_iObjectIndex].StartHighlightedTagPos + _iNewLineTagLength;
                         _iOldLineTagLength = Math.Abs(_iOpeningTagIndex - (_iIndex + 4));
                         _iTextLengthBeforeSeconndOpen = 32 - _iOldLineTagLength;
                        _iCou = _iOpeningTagIndex + objRecordHighlightInfo[_iObjectIndex].StartTagLeng + _iTextLengthBeforeSeconndOpen;
                        p_objHexBuilder.Insert(_iCou, "<br>" + objRecordHighlightInfo[_iObjectIndex].StartTag);
                        _objRecordHighlightInfo.StartHighlightedTagPos = _iCou + 4 - _iNewLineTagLength;
                        _objRecordHighlightInfo.EndHighlightedTagPos = objRecordHighlightInfo[_iObjectIndex].EndHighlightedTagPos;
                        // The appended entry extends the list the loop checks against, so
                        // CheckValidationOfTags also tests later indices against the reopened
                        // part.
                        objRecordHighlightInfo.Add(_objRecordHighlightInfo);
                        _iCou = _iCou + (("<br>" + objRecordHighlightInfo[_iObjectIndex].StartTag).Length);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "AddNewLineChar", ex);
            }

        }

        /// <summary>
        /// Inserts "&amp;nbsp;" before each character that Char.IsNumber accepts. After an insert,
        /// the index lands just past that digit. After any other character, the index advances by
        /// 2, so the character right after a non-digit is never checked. The hex letters A–F are
        /// never matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSpacesInString(ref StringBuilder p_objHexBuilder)
        {
            try
            {
                for (int _iCou = 0; _iCou < p_objHexBuilder.Length; _iCou++)
                {
                    if (Char.IsNumber(p_objHexBuilder[_iCou]))
                    {
                        p_objHexBuilder.Insert(_iCou, "&nbsp;");
                        _iCou += "&nbsp;".Length;
                    }
                    else
                    {
                        _iCou++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "AddSpacesInString", ex);
            }
        }

        /// <summary>
        /// Turns each byte into two uppercase hex digits followed by "&amp;nbsp;"; for example,
        /// {0x0A, 0xFF} gives "0A&amp;nbsp;FF&amp;nbsp;". An empty array gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder _strBuilder = null;
            try
            {
                _strBuilder = new StringBuilder(ba.Length * 2);
                foreach (byte b in ba)
                    _strBuilder.AppendFormat("{0:X2}&nbsp;", b);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ByteArrayToString", ex);
            }
            return _strBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageNaviagatorHexView_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        #region PROPERTIES VIEW
        /// <summary>
        /// Hover swaps in the alternate export button image and stretches it to fill the button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportProperties_MouseHover(object sender, EventArgs e)
        {
            this.btnExportProperties.BackgroundImage = global::SQLiteForensicExplorer.Properties.Resources.btttonExportAfter;
            this.btnExportProperties.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        }

        /// <summary>
        /// Asks for the destination through ContextExport and exports only when the dialog returns
        /// OK. ExportProperties catches its own exceptions, so the success message is shown
        /// whenever the dialog returns OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportProperties_Click(object sender, EventArgs e)
        {
            string _strValidationmessage = string.Empty;
            try
            {
                ContextExport objContextExport = new ContextExport(m_objViewDTO);
                if (objContextExport.ShowDialog() == DialogResult.OK)
                {
                    ExportProperties();
                    _strValidationmessage = MessageClass.f_ClassResourceManager.GetString("EXPORT_SUCCESSFULLY", ResourceMapper.APP_LANGUAGE);
                    ShowMessage(_strValidationmessage);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnExportProperties_Click", ex);
            }

        }

        /// <summary>
        /// Passes the property grid's current SelectedObject to ExportPropertyView; a failure is
        /// logged here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportProperties()
        {
            try
            {
                this.ExportPropertyView(propertyGrid1.SelectedObject);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ExportProperties", ex);
            }
        }

        #endregion

        #region HEX VIEW
        /// <summary>
        /// Runs the hex PDF export for the current page and logs anything that escapes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportHex_Click(object sender, EventArgs e)
        {

            try
            {
                ExportHex();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "btnExportHex_Click", ex);
            }

        }
        #endregion

        #region TABULAR VIEW
        /// <summary>
        /// Confirms the destination through ContextExport and stores the export type in the shared
        /// DTO before the worker starts, because ExportActiveRecords reads the type from there. The
        /// wait dialog is created after RunWorkerAsync and opened modally. The completion handler
        /// closes it and reports the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportTabuler(Common.Enumerators.ExportType p_ExportType)
        {
            try
            {


                ContextExport objContextExport = new ContextExport(m_objViewDTO);
                if (objContextExport.ShowDialog() == DialogResult.OK)
                {

                    m_objViewDTO.m_objExportViewDTO.m_objExportType = p_ExportType;

                    BackgroundWorker objContextExportWorker = new BackgroundWorker();
                    objContextExportWorker.DoWork += new DoWorkEventHandler(objContextExportWorker_DoWork);
                    objContextExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objContextExportWorker_RunWorkerCompleted);
                    objContextExportWorker.RunWorkerAsync();
                    m_objSysWaitProgressView = new SysWaitProgressView(m_objViewDTO,m_objNavigator,m_objManager);
                    m_objSysWaitProgressView.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_EXPORTING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.lblHeader.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_EXPORTING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.lblMessage.Text = MessageClass.f_ClassResourceManager.GetString("MESSAGE_EXPORTING", ResourceMapper.APP_LANGUAGE);
                    m_objSysWaitProgressView.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ExportTabuler", ex);
            }


        }

        /// <summary>
        /// Runs ExportActiveRecords off the UI thread. Its bool result travels through e.Result to
        /// the completion handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objContextExportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
                e.Result = ExportActiveRecords();
        }
        /// <summary>
        /// On the UI thread, tells the manager the export is done, closes the wait dialog, and
        /// shows a success or failure message. The cast of e.Result to bool relies on
        /// ExportActiveRecords catching its own exceptions, so e.Result always holds its return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objContextExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_objManager.exportCompleted();
            if (m_objSysWaitProgressView != null)
            {
                m_objSysWaitProgressView.IsStopWorking = true;
                m_objSysWaitProgressView.Close();
            }
            string _strValidationmessage = MessageClass.f_ClassResourceManager.GetString((bool)e.Result ? "EXPORT_SUCCESSFULLY" : "EXPORT_FAILED", ResourceMapper.APP_LANGUAGE);
            ShowMessage(_strValidationmessage);
        }

        /// <summary>
        /// Writes the records of the current table node to a file named after the node, with the
        /// export type's name in lower case as the extension. It returns false only when an
        /// exception is caught or when a commit reports false. Enum.Parse throws if the configured
        /// StorageMode string names no member, which is logged and returns false. Any other storage
        /// mode writes nothing and returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ExportActiveRecords()
        {
            Record _objRecord = null;
            bool blnResult = true;
            try
            {
                Common.Enumerators.StorageMode _ConfigStorage = (Common.Enumerators.StorageMode)Enum.Parse(typeof(Common.Enumerators.StorageMode), MessageClass.StorageMode);

                Common.Enumerators.ExportType _eExportType = m_objViewDTO.m_objExportViewDTO.m_objExportType;
                string _strNodeName = m_objManager.RemoveInvalidCharsFromFileName(m_objViewDTO.m_objSysTreeViewDTO.m_strNodeName);
                string _strFilePath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + _strNodeName + "." + _eExportType.ToString().ToLower();
                _strFilePath = m_objManager.getNewFileSequence(_strFilePath);
                switch (_ConfigStorage)
                {
                    // DataBase and Dataset modes write every record already loaded into the DTO
                    // through one writer, and the commit result becomes the return value.
                    case Common.Enumerators.StorageMode.DataBase:
                    case Common.Enumerators.StorageMode.Dataset:
                        m_objManager.InitializeWriterObject(_strFilePath, _eExportType);
                        for (int _iRecord = 0; _iRecord < m_objViewDTO.m_objRecordList.m_objRecordList.Count; _iRecord++)
                        {
                            _objRecord = m_objViewDTO.m_objRecordList.m_objRecordList[_iRecord];
                            m_objManager.SaveItem(_objRecord, _eExportType);
                        }
                        blnResult = m_objManager.CommitWriterObject();
                        break;
                    // ReaderBase mode opens the writer with the table's ID, which is also passed
                    // when committing.
                    case Common.Enumerators.StorageMode.ReaderBase:
                        m_objManager.InitializeWriterObject(_strFilePath, _eExportType, m_objViewDTO.m_objSysTreeViewDTO.m_objTable.m_ObjTableID);

                        Forensic.FileCommon.ExportParams objFileParams = new Forensic.FileCommon.ExportParams();
                        objFileParams.m_strDestPath = _strFilePath;
                        objFileParams.m_intExportPercent = 0;
                        // With the checkbox cleared, the loaded records are saved one by one. For
                        // example, at record index 50 of 200 the percentage is 25, but it is only
                        // stored in objFileParams. UpdateExportProgress is called once, with 100,
                        // after the loop.
                        if (chBoxTabuler.Checked == false)
                        {

                            for (int _iRecord = 0; _iRecord < m_objViewDTO.m_objRecordList.m_objRecordList.Count; _iRecord++)
                            {
                                _objRecord = m_objViewDTO.m_objRecordList.m_objRecordList[_iRecord];
                                m_objManager.SaveItem(_objRecord, _eExportType);
                                double _dPercentage = (((double)_iRecord / (double)m_objViewDTO.m_objRecordList.m_objRecordList.Count) * 100);
                                objFileParams.m_intExportPercent = (int)Math.Round(_dPercentage);
                            }
                            objFileParams.m_intExportPercent = 100;
                            m_objManager.UpdateExportProgress(objFileParams);
                            blnResult = m_objManager.CommitWriterObject(m_objViewDTO.m_objSysTreeViewDTO.m_objTable.m_ObjTableID);
                            m_objManager.exportCompleted();
                        }
                        else
                        {
                            // With the checkbox set, the record context is switched to Export and
                            // the manager is asked for all records of the table from the database
                            // file. Nothing is committed here, so the result stays true.
                            m_objManager.m_RecordContext = Common.Enumerators.RecordContext.Export;
                            SQLiteReader.DatabaseTable _objTableInfo = m_objViewDTO.m_objSysTreeViewDTO.m_objTable;
                            string _strSelectedPath = m_objViewDTO.m_objSysTreeViewDTO.m_objCurrentNodeInfo.m_strFilePath;
                            objFileParams.m_strDestPath = _strFilePath;
                            objFileParams.m_intExportPercent = 10;
                            m_objManager.GetRecordsForExport(_objTableInfo, _strSelectedPath, FileItems.RECORD_TYPE.ALLRECORD);
                        }
                        break;
                }
            
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ExportActiveRecords", ex);
                blnResult = false;
            }
            return blnResult;
        }

        /// <summary>
        /// Writes the record lists of every node in the dictionary into one file with a GUID name,
        /// through a single writer, and commits once. The commit result is not used. Errors are
        /// only logged, and the method gives no result to its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportHomeStatisticsRecords()
        {
            Record _objRecord = null;
            Common.Enumerators.ExportType _eExportType;
            string _strNodeName = string.Empty;
            SQLiteForensicExplorer.Common.ViewDTO.RecordList _objRecords = null;
            try
            {

                _eExportType = m_objViewDTO.m_objExportViewDTO.m_objExportType;
                string _strFilePath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + System.Guid.NewGuid() + "." + _eExportType.ToString().ToLower();
                m_objManager.InitializeWriterObject(_strFilePath, _eExportType);
                foreach (KeyValuePair<String, Common.ViewDTO.RecordList> objRecordList in m_objViewDTO.m_objSysTreeListViewDTO.m_objDicRecords)
                {
                    _strNodeName = objRecordList.Key;
                    _objRecords = m_objViewDTO.m_objSysTreeListViewDTO.m_objDicRecords[_strNodeName];

                    for (int _iRecord = 0; _iRecord < _objRecords.m_objRecordList.Count; _iRecord++)
                    {
                        _objRecord = _objRecords.m_objRecordList[_iRecord];
                        m_objManager.SaveItem(_objRecord, _eExportType);
                    }
                }
                m_objManager.CommitWriterObject();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ExportHomeStatisticsRecords", ex);
            }
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Unlike the tabular export, this runs on the UI thread with no wait dialog. It asks for a
        /// destination, stores the export type in the shared DTO, exports the deleted records, and
        /// shows success or failure based on the returned bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportDelete(Common.Enumerators.ExportType p_ExportType)
        {
            String _strValidationmessage;
            ContextExport objContextExport = new ContextExport(m_objViewDTO);
            if (objContextExport.ShowDialog() == DialogResult.OK)
            {

                m_objViewDTO.m_objExportViewDTO.m_objExportType = p_ExportType;

                bool blnExported = ExportDeletedRecords();

                _strValidationmessage = MessageClass.f_ClassResourceManager.GetString(blnExported ? "EXPORT_SUCCESSFULLY" : "EXPORT_FAILED", ResourceMapper.APP_LANGUAGE);
                ShowMessage(_strValidationmessage);

            }
        }

        /// <summary>
        /// Exports the deleted records grouped by node. DataBase and Dataset modes write all groups
        /// into one GUID-named file. ReaderBase writes one file per dictionary key, named after
        /// that key. The result is true only if every commit succeeds and no exception occurs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ExportDeletedRecords()
        {
            Record _objRecord = null;
            bool blnResult = true;
            try
            {
                Common.Enumerators.ExportType _eExportType = m_objViewDTO.m_objExportViewDTO.m_objExportType;
                string _strFilePath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + System.Guid.NewGuid() + "." + _eExportType.ToString().ToLower();
                Common.Enumerators.StorageMode _ConfigStorage = (Common.Enumerators.StorageMode)Enum.Parse(typeof(Common.Enumerators.StorageMode), MessageClass.StorageMode);
                switch (_ConfigStorage)
                {
                    case Common.Enumerators.StorageMode.DataBase:
                    case Common.Enumerators.StorageMode.Dataset:
                        m_objManager.InitializeWriterObject(_strFilePath, _eExportType);
                        foreach (KeyValuePair<String, Common.ViewDTO.RecordList> objRecordList in m_objViewDTO.m_objSysTreeListViewDTO.m_objDicRecords)
                        {
                            Common.ViewDTO.RecordList _objRecords = objRecordList.Value;
                            for (int _iRecord = 0; _iRecord < _objRecords.m_objRecordList.Count; _iRecord++)
                            {
                                _objRecord = _objRecords.m_objRecordList[_iRecord];
                                m_objManager.SaveItem(_objRecord, _eExportType);
                            }
                        }
                        blnResult = m_objManager.CommitWriterObject();
                        break;
                    case Common.Enumerators.StorageMode.ReaderBase:
                        // Each group's table ID is read from its first record, so a group with no
                        // records throws at index 0. That exception is logged, the result becomes
                        // false, and the remaining groups are not exported.
                        foreach (KeyValuePair<String, Common.ViewDTO.RecordList> objRecordList in m_objViewDTO.m_objSysTreeListViewDTO.m_objDicRecords)
                        {
                            Common.ViewDTO.RecordList _objRecords = objRecordList.Value;
                            string _strNodeName = objRecordList.Key;
                            _strNodeName = m_objManager.RemoveInvalidCharsFromFileName(_strNodeName);
                            _strFilePath = m_objViewDTO.m_objExportViewDTO.m_strDestPath + "\\" + _strNodeName + "." + _eExportType.ToString().ToLower();
                            _strFilePath = m_objManager.getNewFileSequence(_strFilePath);
                            m_objManager.InitializeWriterObject(_strFilePath, _eExportType, _objRecords.m_objRecordList[0].m_objRecordID.m_ObjTableID);
                            for (int _iRecord = 0; _iRecord < _objRecords.m_objRecordList.Count; _iRecord++)
                            {
                                _objRecord = _objRecords.m_objRecordList[_iRecord];
                                m_objManager.SaveItem(_objRecord, _eExportType);
                            }
                            // The &= keeps the result false once any table's commit fails, while
                            // the other tables are still written.
                            blnResult &= m_objManager.CommitWriterObject(_objRecords.m_objRecordList[0].m_objRecordID.m_ObjTableID);
                        }
                        // The dictionary is emptied only after every ReaderBase group has been
                        // written. If an exception interrupts the loop, the dictionary keeps its
                        // entries.
                        m_objViewDTO.m_objSysTreeListViewDTO.m_objDicRecords.Clear();
                        break;
                }

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "ExportDeletedRecords", ex);
                blnResult = false;
            }
            return blnResult;
        }
        #endregion

    }
}
