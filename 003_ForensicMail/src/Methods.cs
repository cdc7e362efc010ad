/*
 * Supports PDF export of mail items: it stamps an image watermark onto every page of an existing
 * PDF with iTextSharp, turns HTML or RTF bodies into plain text, and adds property name/value
 * pairs to iTextSharp tables or to HTML table rows. Most of the code prepares destination paths.
 * GetValidPathName and GetShortFilePathIfExceedsLongPath clean names, trim them to a length limit
 * and add "(n)" suffixes through GetNewFileName. They divert files into an issue-file folder
 * through ProcessLongPath, which updates the shared static MessageClass.IssueFilePath and raises
 * onExportFileNameChanged. Most methods log exceptions and return a fallback value instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;

using Forensic.IFileWriter;
using FileItems;
using Forensic.FileCommon;

using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Text.RegularExpressions;
using System.Threading;

namespace PDFWriter
{
    /// <summary>
    /// Instance state is the two events, m_objAutoReset and a lock object; the static lock and
    /// MessageClass.IssueFilePath are shared by all instances. Results come back through return
    /// values and out or ref parameters, while path renames are reported through
    /// onExportFileNameChanged. A caller that needs the final file name must therefore subscribe
    /// before calling GetValidPathName or GetShortFilePathIfExceedsLongPath.
    /// </summary>
    internal class Methods
    {
        #region Last change done

        object m_Lock = new object();

        public static object m_objLock = new object();

        /// <summary>
        /// Signalled after the drive full event has been raised.
        /// </summary>
        public AutoResetEvent m_objAutoReset;

        /// <summary>
        /// Raised with the path before and after a rename at the end of each successful
        /// ProcessLongPath call, and by GetValidPathName when it trims a long name without moving
        /// it to the issue-file folder. Handlers run synchronously on the calling thread. A handler
        /// exception is caught and logged by the raising method, which then returns the path
        /// computed so far.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Raised by raiseEvent when CreatePdfFile sees an out-of-disk-space error while closing a
        /// document; m_objAutoReset is set right after the handlers return.
        /// </summary>
        public event ExportDriveFullInfo eDriveFullInfo;

        /// <summary>
        /// Handlers get no arguments; the only information they receive is that a disk-space
        /// failure occurred.
        /// </summary>
        public delegate void ExportDriveFullInfo();

        /// <summary>
        /// The ExportFileInfo argument carries OriginalFileName and ChangedFileName as full paths.
        /// </summary>
        public delegate void ExportFileNameChanged(ExportFileInfo p_exportFileNameChangedInfo);

        /// <summary>
        /// log4net's XmlConfigurator reads its settings from the application configuration file
        /// each time an instance is built. The event is created after that call, so a configuration
        /// exception leaves m_objAutoReset null. In that case raiseEvent fails on Set and only logs
        /// the failure.
        /// </summary>
        public Methods()
        {
            try
            {
                log4net.Config.XmlConfigurator.Configure();
                m_objAutoReset = new AutoResetEvent(false);
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("Methods->Methodsconstructor :: ", exp);
            }
        }

        #endregion

        /// <summary>
        /// Adds an image as watermark in the PDF document.
        /// </summary>
        /// <param name="p_WatermarkDetails">
        /// Source PDF path, destination PDF path, image path, scale to fit flag,
        /// position, X/Y distance from the page margin and opacity of the watermark.
        /// </param>
        /// <returns>TRUE if successfully added, FALSE otherwise</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool AddWatermark(WatermarkDetails p_WatermarkDetails)
        {
            // To read the supplied PDF file.
            PdfReader pdfReader = null;
            // The stamper owns the output stream: closing it in the finally block writes the
            // stamped PDF and closes the stream. objFileStream is therefore closed directly only
            // when the stamper was never created.
            PdfStamper pdfStamper = null;
            // The stream is opened with FileMode.Create, so an existing destination file is
            // truncated before the stamper is built, even if stamping later fails.
            FileStream objFileStream = null;

            Rectangle pdfPageSize;
            PdfContentByte pdfData;
            Image img;

            float absWidth, absHeight;
            // Starts true and is cleared by any failure, including a failure on a single page, so
            // a false result can still leave an output file at the destination.
            bool bRetVal = true;

            try
            {
                // A null details object returns false before any file is opened, so the finally
                // block has nothing to close.
                if (p_WatermarkDetails == null)
                {
                    MessageClass.ObjLogger.Error("Methods->AddWatermark:: WatermarkDetails object is null.");
                    return false;
                }

                // Only null or empty paths are rejected here. A missing source or image file
                // surfaces later as an exception from PdfReader or Image.GetInstance, which the
                // outer catch handles.
                if (ValidateWatermarkDetailsParameters(
                    p_WatermarkDetails.sourcePath,
                    p_WatermarkDetails.destinationPath,
                    p_WatermarkDetails.ImagePath))
                {
                    // Page sizes and the page count both come from this reader, and the stamper
                    // reads page content from it while writing, so it has to stay open until the
                    // stamper is closed.
                    pdfReader = new PdfReader(p_WatermarkDetails.sourcePath);

                    Rectangle pageSize = pdfReader.GetPageSize(1);

                    if (pdfReader != null)
                    {
                        // Get page size of the first page.
                        pdfPageSize = pdfReader.GetPageSizeWithRotation(1);

                        // Open a FileStream to the destinationPath where user wanted to save the output.
                        objFileStream = new FileStream(p_WatermarkDetails.destinationPath, FileMode.Create);
                        // PdfStamper copies every page of the reader into the stream and allows
                        // content to be drawn over or under each page; nothing is finalised until
                        // Close.
                        pdfStamper = new PdfStamper(pdfReader, objFileStream);

                        // create an instance of the watermark
                        img = Image.GetInstance(p_WatermarkDetails.ImagePath);

                        // We may need to scale the watermark to fit into the PDF size.
                        if (p_WatermarkDetails.scaleTofit)
                        {
                            // With scaleTofit the image is kept within a third of the first page
                            // in each dimension, and ScaleToFit keeps the aspect ratio. Example:
                            // on a 612 x 792 page the box is 204 x 264. A 400 x 200 image scales
                            // by min(204/400, 264/200) = 0.51 to 204 x 102, while a 150 x 100
                            // image is left as is. Images are only reduced, never enlarged.
                            if (img.Width > (pdfPageSize.Width / 3.0f) || img.Height > (pdfPageSize.Height / 3.0f))
                            {
                                img.ScaleToFit(
                                        (pdfPageSize.Width / 3.0f), (pdfPageSize.Height / 3.0f));
                            }
                        }
                        else if (img.Width > pdfPageSize.Width || img.Height > pdfPageSize.Height)
                        {
                            // Without scaleTofit the image is shrunk only when it is larger than
                            // the whole first page, so a page-sized or smaller image stays at its
                            // natural size.
                            img.ScaleToFit(pdfPageSize.Width, pdfPageSize.Height);
                        }


                        // Coordinates follow PDF user space, with the origin at the bottom-left
                        // corner and y growing upward, so Top positions subtract the scaled height
                        // and the Y offset from the page height. X_Position and Y_Position are
                        // distances from the nearest edges and are ignored on a centred axis.
                        float pageWidth = pdfPageSize.Width;
                        float pageHeight = pdfPageSize.Height;

                        // Worked example for a 612 x 792 page, an image scaled to 204 x 102, X =
                        // 10 and Y = 20. TopRight gives x = 612 - 204 - 10 = 398 and y = 792 - 102
                        // - 20 = 670. MiddleCenter gives x = (612 - 204) / 2 = 204 and y = (792 -
                        // 102) / 2 = 345. BottomLeft gives x = 10, y = 20.
                        switch (p_WatermarkDetails.position)
                        {
                            case Position.BottomLeft:
                                absWidth = p_WatermarkDetails.X_Position;
                                absHeight = p_WatermarkDetails.Y_Position;
                                break;
                            case Position.BottomMiddle:
                                absWidth = (pageWidth - img.ScaledWidth) / 2.0f;
                                absHeight = p_WatermarkDetails.Y_Position;
                                break;
                            case Position.BottomRight:
                                absWidth = pageWidth - img.ScaledWidth - p_WatermarkDetails.X_Position;
                                absHeight = p_WatermarkDetails.Y_Position;
                                break;

                            case Position.MiddleLeft:
                                absWidth = p_WatermarkDetails.X_Position;
                                absHeight = (pageHeight - img.ScaledHeight) / 2.0f;
                                break;
                            case Position.MiddleCenter:
                                absWidth = (pageWidth - img.ScaledWidth) / 2.0f;
                                absHeight = (pageHeight - img.ScaledHeight) / 2.0f;
                                break;
                            case Position.MiddleRight:
                                absWidth = pageWidth - img.ScaledWidth - p_WatermarkDetails.X_Position;
                                absHeight = (pageHeight - img.ScaledHeight) / 2.0f;
                                break;

                            case Position.TopLeft:
                                absWidth = p_WatermarkDetails.X_Position;
                                absHeight = pageHeight - (img.ScaledHeight) - p_WatermarkDetails.Y_Position;
                                break;
                            case Position.TopMiddle:
                                absWidth = (pageWidth - img.ScaledWidth) / 2.0f;
                                absHeight = pageHeight - (img.ScaledHeight) - p_WatermarkDetails.Y_Position;
                                break;
                            case Position.TopRight:
                                absWidth = pageWidth - img.ScaledWidth - p_WatermarkDetails.X_Position;
                                absHeight = pageHeight - (img.ScaledHeight) - p_WatermarkDetails.Y_Position;
                                break;
                            // default postion middle
                            default:
                                absWidth = (pageWidth - img.ScaledWidth) / 2.0f;
                                absHeight = (pageHeight - img.ScaledHeight) / 2.0f;
                                break;

                        }

                        // The position is computed once from the first page's size, and the same
                        // Image object is drawn on each page, so every page that succeeds receives
                        // the watermark at these same coordinates.
                        img.SetAbsolutePosition(absWidth, absHeight);

                        {
                            // Loop through each page of the PDF and create image instance over it.
                            for (int i = 1; i <= pdfReader.NumberOfPages; i++)
                            {
                                // Errors are caught per page, so one bad page does not stop the
                                // rest; the failure is logged without the exception details and
                                // only turns the result false.
                                try
                                {
                                    // Over-content is drawn on top of the existing page content,
                                    // so page text and images do not hide the watermark.
                                    pdfData = pdfStamper.GetOverContent(i);

                                    // A fresh graphics state per page carries the fill opacity,
                                    // which applies to images drawn afterwards; 1 is fully opaque
                                    // and 0 invisible.
                                    PdfGState gState = new PdfGState();
                                    gState.FillOpacity = p_WatermarkDetails.imageOpacity;
                                    pdfData.SetGState(gState);

                                    pdfData.AddImage(img);
                                }
                                catch (Exception)
                                {
                                    bRetVal = false;

                                    MessageClass.ObjLogger.Error(
                                        "Methods->AddWatermark:: foreach->adding watermark image to page");
                                }
                            }
                        }
                    }
                    else
                    {
                        bRetVal = false;

                        MessageClass.ObjLogger.Error(
                            "Methods->AddWatermark:: pdfReader object is null.");
                    }
                }
                else
                {
                    bRetVal = false;
                }
            }
            catch (Exception exp)
            {
                // Any exception from reading, opening or stamping ends up here; by then the
                // destination file may already have been created.
                bRetVal = false;

                MessageClass.ObjLogger.Error(
                       "Methods->AddWatermark:: Message: '" + exp.Message + "'");


                MessageClass.ObjLogger.Error(
                    "Methods->AddWatermark:: StackTrace: '" + exp.StackTrace + "'");
            }
            finally
            {
                // Closing the stamper finishes the output PDF; the reader is closed afterwards
                // because the stamper reads from it while writing.
                if (pdfStamper != null)
                {
                    pdfStamper.Close();
                }
                else if (objFileStream != null)
                {
                    objFileStream.Close();
                }
                pdfStamper = null;
                // The reader is closed last because the stamper depends on it until its own Close
                // returns.
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
                pdfReader = null;
            }

            return bRetVal;
        }

        /// <summary>
        /// Returns TRUE if all the parameters required for adding Watermark to PDF are valid, FALSE otherwise. 
        /// </summary>
        /// <param name="SourceFilePath">Path of PDF file to which Watermark is to be added</param>
        /// <param name="DestinationFilePath">Path of PDF file where output will be saved</param>
        /// <param name="ImageFilePath">Path of image to be added in PDF file as Watermark</param>
        /// <returns>TRUE if all the parameters are valid, FALSE otherwise</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ValidateWatermarkDetailsParameters(string SourceFilePath, string DestinationFilePath, string ImageFilePath)
        {
            // Starts true, and each of the three checks runs independently, so every missing value
            // is logged before false is returned; file existence is not checked.
            bool bRetVal = true;

            try
            {
                if (string.IsNullOrEmpty(SourceFilePath))
                {
                    bRetVal = false;
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateWatermarkDetailsParameters:: " + MessageClass.ErrMsg_SourceFileDoesNotExists);
                }

                if (string.IsNullOrEmpty(DestinationFilePath))
                {
                    bRetVal = false;
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateWatermarkDetailsParameters:: " + MessageClass.ErrMsg_DestinationFileDoesNotExists);
                }

                if (string.IsNullOrEmpty(ImageFilePath))
                {
                    bRetVal = false;
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateWatermarkDetailsParameters:: " + MessageClass.ErrMsg_ImageFileDoesNotExists);
                }

            }
            catch (Exception exp)
            {
                bRetVal = false;
                MessageClass.ObjLogger.Error(
                            "Methods->ValidateWatermarkDetailsParameters:: Message: '" + exp.Message + "'");
                MessageClass.ObjLogger.Error(
                            "Methods->ValidateWatermarkDetailsParameters:: StackTrace: '" + exp.StackTrace + "'");
            }

            return bRetVal;
        }


        /// <summary>
        /// Returns original path if its length does not exceed the long path limit, otherwise a new shortened path in the issue file folder
        /// </summary>
        /// <param name="ShortFolderPath"></param>
        /// <param name="DestinationFilePath"></param>
        /// <param name="SaveFileDirectlyInShortFolderPath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetShortFilePathIfExceedsLongPath(string ShortFolderPath, string DestinationFilePath, bool SaveFileDirectlyInShortFolderPath)
        {
            // Returns DestinationFilePath unchanged unless a move is needed. ProcessLongPath
            // catches its own errors, so any exception logged here happens before reassignment,
            // and the input path is returned.
            bool bIsLongFilePath=false;
            string strReturnFilePath = DestinationFilePath;
            string FileNameWithoutPath = null;

            try
            {
                // Null or empty input falls straight through and is returned as given.
                if (!string.IsNullOrEmpty(strReturnFilePath))
                {
                    // There are three routes. When SaveFileDirectlyInShortFolderPath is set, or
                    // the destination folder does not exist, the file goes to ProcessLongPath
                    // whatever its length. Only an existing folder with a path at or under
                    // MessageClass.LongFilePathLimit keeps the original path.
                    if (!SaveFileDirectlyInShortFolderPath)
                    {
                        if (CheckIfFolderIsPresent(DestinationFilePath))
                        {
                            FileNameWithoutPath = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                            // A file name without a dot makes Substring(0, -1) throw, so in this
                            // branch such a path comes back unchanged after the exception is
                            // logged.
                            FileNameWithoutPath = FileNameWithoutPath.Substring(0, FileNameWithoutPath.LastIndexOf('.'));
                            string Extension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));

                            // The comparison is strictly greater than: a path exactly
                            // MessageClass.LongFilePathLimit characters long is kept.
                            if (DestinationFilePath.Length > MessageClass.LongFilePathLimit)
                                bIsLongFilePath = true;

                            if (bIsLongFilePath)
                            {
                                string strExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                                bool bSaveAttachmentInNativeFormat = false;
                                // Native format is passed as false, so the name chosen in the
                                // issue-file folder can get a "(n)" counter but not the " EMAIL"
                                // tag.
                                strReturnFilePath = ProcessLongPath(ShortFolderPath, DestinationFilePath, strExtension, bSaveAttachmentInNativeFormat);
                            }
                            else
                            {
                                strReturnFilePath = DestinationFilePath;
                            }
                        }
                        else
                        {
                            string strExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                            bool bSaveAttachmentInNativeFormat = false;
                            strReturnFilePath = ProcessLongPath(ShortFolderPath, DestinationFilePath, strExtension, bSaveAttachmentInNativeFormat);
                        }
                    }
                    else
                    {
                        string strExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));
                        bool bSaveAttachmentInNativeFormat = false;
                        strReturnFilePath = ProcessLongPath(ShortFolderPath, DestinationFilePath, strExtension, bSaveAttachmentInNativeFormat);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("Methods->GetShortFilePathIfExceedsLongPath :: " + exp.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + exp.StackTrace);
            }

            return strReturnFilePath;
        }


        /// <summary>
        /// This function does following:
        ///1) Checks whether the computed path exceeds the long path limit or not.
        ///2) Generates the reduced path by trimming the file name alone and sets it in DestinationFilePath variable.
        ///3) Returns a bool variable which indicates whether the path has exceeded the limit or not.
        ///(If this function returns TRUE then this path will be stored in Issue File folder)
        /// </summary>
        /// <param name="ShortFolderPath"></param>
        /// <param name="DestinationFilePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool GetShortFilePathIfExceedsLongPath(string ShortFolderPath, ref string DestinationFilePath)
        {
            // Returns whether the path, after any renaming for an existing file, was longer than
            // MessageClass.LongFilePathLimit. The path to use comes back through the ref
            // parameter, which also receives the new name when only a name collision was resolved.
            bool bIsLongFilePath = false;
            string strReturnFilePath;
            strReturnFilePath = DestinationFilePath;
            string strFileNameWithoutPath = null;
            string Extension = null;
            try
            {
                if (!string.IsNullOrEmpty(strReturnFilePath))
                {
                    // An existing file at the destination is avoided first by choosing a "(n)"
                    // name; the length test below then applies to that new, slightly longer name.
                    if (File.Exists(strReturnFilePath))
                    {
                        DestinationFilePath = CreateNewFileIsFileExistAlready(strReturnFilePath);
                        strReturnFilePath = DestinationFilePath;
                    }

                    // A file name without a dot makes Substring throw here. The catch logs it, and
                    // the ref parameter keeps the value it already held, possibly the "(n)" name.
                    strFileNameWithoutPath = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
                    strFileNameWithoutPath = strFileNameWithoutPath.Substring(0, strFileNameWithoutPath.LastIndexOf('.'));
                    Extension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('.'));

                    if (DestinationFilePath.Length > MessageClass.LongFilePathLimit)
                        bIsLongFilePath = true;

                    //if the length of path of file exceeds the long path limit then we are trimming the
                    //length so that it shouldnot exceed the max long path limit
                    if (bIsLongFilePath)
                    {
                        // With no short folder the file stays in its own folder, and only trimming
                        // the name can shorten the path. Otherwise it moves into the issue-file
                        // folder under ShortFolderPath, which is created on first use.
                        if (string.IsNullOrEmpty(ShortFolderPath))
                            ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                        else
                        {
                            if (!System.IO.Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName))
                            {
                                System.IO.Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName);
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                            }
                            else
                                ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                        }

                        // The name is cut one character at a time from the end until folder plus
                        // name fit the limit or one character remains, and the extension is added
                        // only after the loop. Example with a limit of 20: folder "C:\Out\Iss" (10
                        // chars) plus a backslash and "abcdefghijklmn" make 25 characters.
                        // Trimming to "abcdefghi" gives 20 and stops, then ".pdf" is appended.
                        strReturnFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + strFileNameWithoutPath;
                        int FileNameLen = strFileNameWithoutPath.Length;
                        if (strReturnFilePath.Length > MessageClass.LongFilePathLimit)
                        {
                            while (strReturnFilePath.Length > MessageClass.LongFilePathLimit)
                            {
                                if (FileNameLen == 1)
                                    break;

                                strReturnFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + strFileNameWithoutPath.Substring(0, (FileNameLen - 1));
                                FileNameLen = FileNameLen - 1;
                            }
                        }
                        else
                            DestinationFilePath = strReturnFilePath + Extension;

                        strReturnFilePath = strReturnFilePath + Extension;
                    }
                    else
                    {
                        strReturnFilePath = DestinationFilePath;
                    }
                }
                // Copies the final path into the ref parameter, so callers read the trimmed or
                // renamed path from it rather than from the return value.
                DestinationFilePath = strReturnFilePath;

            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("Methods->GetShortFilePathIfExceedsLongPath :: " + exp.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + exp.StackTrace);
            }
            return bIsLongFilePath;
        }

        /// <summary>
        /// method to create a new file name if file is already present in the destination folder path
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string CreateNewFileIsFileExistAlready(string p_strFilePath)
        {
            string strReturnVal = string.Empty;
            string strFilePath = string.Empty;
            string strFilenameWithoutPath = string.Empty;
            string strExtensionFile = string.Empty;
            int nIterator = 1;

            try
            {
                strFilenameWithoutPath = Path.GetFileNameWithoutExtension(p_strFilePath);
                strFilePath = Path.GetDirectoryName(p_strFilePath);
                strExtensionFile = Path.GetExtension(p_strFilePath);
                // Returns the input path when nothing exists there. Otherwise it counts up from
                // (1), each time appending the counter to the original base name instead of
                // stacking suffixes. Example: with "C:\o\r.pdf" and "C:\o\r(1).pdf" present, the
                // result is "C:\o\r(2).pdf". Exceptions are swallowed without logging, and the
                // last candidate tried is returned.
                while (File.Exists(p_strFilePath))
                {
                    p_strFilePath = strFilePath + "\\" + strFilenameWithoutPath + "(" + nIterator++ + ")" + strExtensionFile;
                }

            }
            catch (Exception)
            { }

            return p_strFilePath;
        }

        /// <summary>
        /// This function is to remove the simple tags from the HTML body of the E-Mails.
        /// </summary>
        /// <param name="source">String as input which consists of the HTML content,
        /// inside which there are simple HTML tags and basic CSS elements using
        /// which the user can do text formatting.
        /// </param>
        /// <returns>String manipulated by trimming off the simple HTML tags; neatly indented formatted text.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetTextFromHTMLScript(string source)
        {
            try
            {
                // Line breaks become spaces and tabs are dropped first, so the whole body becomes
                // one line. Later patterns using "." can then span what were separate lines, and
                // every break in the output comes from a tag.
                string stringStripped = source.Replace("\r", " ");
                stringStripped = stringStripped.Replace("\n", " ");
                stringStripped = stringStripped.Replace("\t", string.Empty);
                // Runs of spaces collapse to one, so indentation in the source HTML does not reach
                // the output.
                stringStripped = Regex.Replace(stringStripped, @"( )+", " ");
                // Head, script and style are each handled in three steps: normalise the opening
                // tag, normalise the closing tag, then delete from the opening to the closing tag.
                // The ".*" is greedy, so with two blocks of the same kind everything from the
                // first opening tag to the last closing tag is removed, text between them
                // included.
                stringStripped = Regex.Replace(stringStripped, @"<( )*head([^>])*>", "<head>", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(<( )*(/)( )*head( )*>)", "</head>", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(<head>).*(</head>)", string.Empty, RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"<( )*script([^>])*>", "<script>", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(<( )*(/)( )*script( )*>)", "</script>", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(<script>).*(</script>)", string.Empty, RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"<( )*style([^>])*>", "<style>", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(<( )*(/)( )*style( )*>)", "</style>", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(<style>).*(</style>)", string.Empty, RegexOptions.IgnoreCase);
                // Table cells start with a tab, br and li with one carriage return, and div, tr
                // and p with two, which gives paragraphs a blank line between them. The p pattern
                // also matches tags whose name begins with p, such as pre. A self-closing "<br/>"
                // does not match the br pattern and is removed later without producing a break.
                stringStripped = Regex.Replace(stringStripped, @"<( )*td([^>])*>", "\t", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"<( )*br( )*>", "\r", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"<( )*li( )*>", "\r", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"<( )*div([^>])*>", "\r\r", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"<( )*tr([^>])*>", "\r\r", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"<( )*p([^>])*>", "\r\r", RegexOptions.IgnoreCase);
                // All remaining tags, closing tags included, are removed outright together with
                // their attributes.
                stringStripped = Regex.Replace(stringStripped, @"<[^>]*>", string.Empty, RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @" ", " ", RegexOptions.IgnoreCase);
                // A few named entities are mapped to ASCII text before the catch-all below removes
                // the rest.
                stringStripped = Regex.Replace(stringStripped, @"&bull;", " * ", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"&lsaquo;", "<", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"&rsaquo;", ">", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"&trade;", "(tm)", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"&frasl;", "/", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"&lt;", "<", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"&gt;", ">", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"&copy;", "(c)", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"&reg;", "(r)", RegexOptions.IgnoreCase);
                // Any "&" followed by two to six characters and ";" is deleted. As a result
                // "&amp;" and "&quot;" vanish instead of becoming "&" and a quote, and plain text
                // such as "& b;" is dropped too.
                stringStripped = Regex.Replace(stringStripped, @"&(.{2,6});", string.Empty, RegexOptions.IgnoreCase);
                stringStripped = stringStripped.Replace("\n", "\r");
                // These tidy-ups remove spaces stranded between breaks and tabs, drop tabs between
                // two breaks, and reduce several tabs after a break to one, so empty table cells
                // do not leave indented blank lines.
                stringStripped = Regex.Replace(stringStripped, @"(\r)( )+(\r)", "\r\r", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(\t)( )+(\t)", "\t\t", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(\t)( )+(\r)", "\t\r", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(\r)( )+(\t)", "\r\t", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(\r)(\t)+(\r)", "\r\r", RegexOptions.IgnoreCase);
                stringStripped = Regex.Replace(stringStripped, @"(\r)(\t)+", "\r\t", RegexOptions.IgnoreCase);

                // Each pass replaces runs of the current pattern with a shorter run and lengthens
                // the pattern by one character, with the pass count bounded by the text's current
                // length. Example: six carriage returns become four in the first pass, because
                // Replace works on non-overlapping matches of three.
                string BreakPattern = "\r\r\r";
                string TabPattern = "\t\t\t\t\t";
                for (int index = 0; index < stringStripped.Length; index++)
                {
                    stringStripped = stringStripped.Replace(BreakPattern, "\r\r");
                    stringStripped = stringStripped.Replace(TabPattern, "\t\t\t\t");
                    BreakPattern += "\r";
                    TabPattern += "\t";
                }

                return stringStripped;
            }
            catch (Exception except)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetTextFromHTMLScript :: " + except.Message);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + except.StackTrace);
                // Any failure, including a null source, returns the input unchanged; for null
                // input that is null.
                return source;
             }
        }

        /// <summary>
        /// This function is to save a html file in the drive
        /// </summary>
        /// <param name="HtmlFormat">The HTMLFormat from the plugins</param>
        /// <param name="HtmlFolderPath">The Folder path where the HTML format is to be stored</param>
        /// <param name="FileNameWithoutExtension">Filename without extension</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool
            SaveHtmlFormatToHtmlFile(string HtmlFormat, string HtmlFolderPath, string FileNameWithoutExtension)
        {
            bool boolSuccess = false;
            StreamWriter objStream = null;
            try
            {
                // ".html" is appended unconditionally, so a name that already ends in an extension
                // gets both.
                FileNameWithoutExtension = FileNameWithoutExtension + ".html";
                // append is false, so an existing file with the same name is overwritten. The
                // folder must already exist; otherwise the constructor throws and false is
                // returned.
                objStream = new StreamWriter(
                    HtmlFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension,
                    false);
                // WriteLine adds a line terminator after the HTML; StreamWriter writes UTF-8
                // without a byte order mark by default.
                objStream.WriteLine(HtmlFormat);
                objStream.Close();
                boolSuccess = true;
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->SaveHtmlFormatToHtmlFile :: ", ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                HtmlFormat = null;
                HtmlFolderPath = null;
                FileNameWithoutExtension = null;
            }
            return boolSuccess;
        }

        /// <summary>
        /// Function to create a folder for saving temporary eml files
        /// </summary>
        /// <param name="TempStoragePath"></param>
        /// <param name="FolderCreated"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string CreateFolderForTempStoringEmlFiles(string TempStoragePath, out bool FolderCreated)
        {
            string TempEmlFolderPath = null;
            FolderCreated = false;
            try
            {
                // FolderCreated ends true both when the folder was made and when it already
                // existed; it stays false, and the path null, only if CreateFolder failed.
                TempEmlFolderPath = CreateFolder(TempStoragePath, MessageClass.TempEmlFolderName, out FolderCreated);
            }
            catch (Exception except)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->CreateFolderForTempStoringEmlFiles :: ",
                    except);
                MessageClass.ObjLogger.Error("StackTrace :: " + except.StackTrace);
            }
            finally
            {
                TempStoragePath = null;
            }
            return TempEmlFolderPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string CreateFolderForTempStoringHtmlFiles(string TempStoragePath, out bool FolderCreated)
        {
            string TempHtmlFolderPath = null;
            FolderCreated = false;
            try
            {
                // Same contract as the EML variant but with MessageClass.TempHtmlFolderName;
                // ConvertHtmlToPdf relies on the out flag to decide whether to continue.
                TempHtmlFolderPath = CreateFolder(TempStoragePath, MessageClass.TempHtmlFolderName, out FolderCreated);
            }
            catch (Exception except)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->CreateFolderForTempStoringHtmlFiles :: ",
                    except);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + except.StackTrace);
            }
            finally
            {
                TempStoragePath = null;
            }
            return TempHtmlFolderPath;
        }

        /// <summary>
        /// This function returns the busy string based on whether 1 or 0 is present as busy
        /// </summary>
        /// <param name="Busy"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetBusyString(int Busy)
        {
            // Only the value 1 maps to "Busy"; 0, 2, negative numbers and every other value give
            // "Free".
            switch (Busy.ToString())
            {
                case "1":
                    return "Busy";
                default:
                    return "Free";
            }
        }

        /// <summary>
        /// Converts an RTF script into plain text.
        /// </summary>
        /// <param name="RtfScript">
        /// The RTF content as a string.
        /// </param>
        /// <returns>
        /// Returns the plain text, or the original script if it cannot be converted.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetPlainTextFromRtfScript(string RtfScript)
        {
            // Starts as the input, so the RTF itself comes back when parsing fails.
            string PlainText = RtfScript;
            System.Windows.Forms.RichTextBox objRichTextBox = null;
            try
            {
                // A Windows Forms RichTextBox does the RTF parsing; assigning text that is not
                // valid RTF makes the Rtf setter throw, and the exception is logged.
                objRichTextBox = new System.Windows.Forms.RichTextBox();
                objRichTextBox.Rtf = RtfScript;
                PlainText = objRichTextBox.Text;
            }
            catch (Exception except)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetPlainTextFromRtfScript :: ", except);
                MessageClass.ObjLogger.Error(
                                    "StackTrace ::" + except.StackTrace);
            }
            finally
            {
                objRichTextBox = null;
            }
            return PlainText;
        }

        /// <summary>
        /// Function that checks all the parameters that are received from the plugins
        /// are valid or not.
        /// </summary>
        /// <param name="DestinationFolderPath">
        /// Destination folder is the output/results folder,
        /// it can be on the local hard drive or on
        /// a network share. This is where the .PDF output
        /// will be created.
        /// </param>
        /// <param name="DestinationFileName">
        /// Destination file name for the .PDF
        /// file that will be created.
        /// </param>
        /// <param name="objGenericMsgItem">
        /// This is the main mail object which has all the attributes.
        /// </param>
        /// <returns>True or false whether all the parameters are correctly set or not</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ValidateParameters(string DestinationFolderPath, string DestinationFileName, Record objGenericMsgItem)
        {
            // Each check runs even after an earlier one fails, so every missing value is logged
            // before false is returned.
            bool bRetVal = true;
            try
            {
                if (string.IsNullOrEmpty(DestinationFolderPath))
                {
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateParameters :: " + MessageClass.ErrMsg_DestinationFolderPath_Is_Null);

                    bRetVal = false;
                }

                if (string.IsNullOrEmpty(DestinationFileName))
                {
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateParameters :: " + MessageClass.ErrMsg_DestFileName_Is_Null);

                    bRetVal = false;
                }

                // Only a null record is rejected; its column list is not inspected.
                if (objGenericMsgItem == null)
                {
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateParameters :: " + MessageClass.ErrMsg_AppointmentObj_Is_Null);

                    bRetVal = false;
                }
            }
            catch (Exception except)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->ValidateParameters :: ", except);
                MessageClass.ObjLogger.Error(
                    "Stack Trace :: " + except.StackTrace);
            }
            finally
            {
                DestinationFolderPath = null;
                DestinationFileName = null;
                objGenericMsgItem = null;
            }
            return bRetVal;
        }

        /// <summary>
        /// Function that checks all the parameters that are received from the plugins
        /// are valid or not.
        /// </summary>
        /// <param name="DestinationFolderPath">
        /// Destination folder is the output/results folder,
        /// it can be on the local hard drive or on
        /// a network share. This is where the .PDF output
        /// will be created.
        /// </param>
        /// <param name="DestinationFileName">
        /// Destination file name for the .PDF
        /// file that will be created.
        /// </param>
        /// <param name="objRecord">
        /// This is the main mail object which has all the attributes.
        /// </param>
        /// <param name="TempStoragePath">Folder for temporary files.</param>
        /// <returns>True or false whether all the parameters are correctly set or not</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ValidateParameters(string DestinationFolderPath, string DestinationFileName, Record objRecord, string TempStoragePath)
        {
            // Adds TempStoragePath to the checks of the three-argument overload; the path must be
            // non-empty but is not checked for existence.
            bool bRetVal = true;
            try
            {
                if (string.IsNullOrEmpty(DestinationFolderPath))
                {
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateParameters :: " + MessageClass.ErrMsg_DestinationFolderPath_Is_Null);
                    bRetVal = false;
                }

                if (string.IsNullOrEmpty(DestinationFileName))
                {
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateParameters :: " + MessageClass.ErrMsg_DestFileName_Is_Null);
                    bRetVal = false;
                }

                if (objRecord == null)
                {
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateParameters :: " + MessageClass.ErrMsg_AppointmentObj_Is_Null);
                    bRetVal = false;
                }

                if (string.IsNullOrEmpty(TempStoragePath))
                {
                    MessageClass.ObjLogger.Error(
                       "Methods->ValidateParameters :: " + MessageClass.ErrMsg_TempStoragePath_Is_Null);
                    bRetVal = false;
                }

            }
            catch (Exception except)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->ValidateParameters :: ", except);
                MessageClass.ObjLogger.Error(
                    "Stack Trace :: " + except.StackTrace);

            }
            finally
            {
                DestinationFolderPath = null;
                DestinationFileName = null;
                objRecord = null;
            }
            return bRetVal;
        }

        /// <summary>
        /// This function is used to Remove Invalid chars from the file path.
        /// </summary>
        /// <param name="p_strFilePath">
        /// strong type object including destination folder path and file name.
        /// </param>
        /// <returns>
        /// valid file path.
        /// </returns>
        public string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string strDirName = null;
            string strFileName = null;
            try
            {
                // The text before the first backslash, such as a drive "C:", is kept untouched so
                // its colon survives, and everything from that backslash on is cleaned. Example:
                // "C:\out\a?b.pdf" becomes "C:" + "\out\a_b.pdf". A path with no backslash makes
                // Substring throw, and the method then returns an empty string because both parts
                // are still null.
                strDirName = p_strFilePath.Substring(0, p_strFilePath.IndexOf("\\", 0));
                strFileName = p_strFilePath.Substring(p_strFilePath.IndexOf("\\", 0));
                // Backslashes are not replaced, so the folder structure is preserved. The explicit
                // replacements afterwards also turn a colon after the first segment into "_", as
                // in "C:\a:b.txt" becoming "C:\a_b.txt".
                foreach (char tmpChar in Path.GetInvalidPathChars())
                {
                    strFileName = strFileName.Replace(tmpChar, '_');
                }

                strFileName = strFileName.Replace("*", "_");
                strFileName = strFileName.Replace("\"", "_");
                strFileName = strFileName.Replace("?", "_");
                strFileName = strFileName.Replace("/", "_");
                strFileName = strFileName.Replace(">", "_");
                strFileName = strFileName.Replace("<", "_");
                strFileName = strFileName.Replace(":", "_");
            }
            catch (Exception except)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->RemoveInvalidCharsFromFilePath :: " + except.Message);
                MessageClass.ObjLogger.Error(
                    "StackTrace ::" + except.StackTrace);
            }

            return strDirName + strFileName;
        }

        /// <summary>
        /// Description :: Validate the path ,if invalid than remove invalid files,create new name if file is already there
        /// </summary>
        /// <param name="DestinationFolderPath"></param>
        /// <param name="DestinationFilePath"></param>
        /// <param name="ShortFolderPath"></param>
        /// <param name="saveAttachInNativeFormat"></param>
        /// <param name="SaveFileDirectlyInShortFolderPath"></param>
        /// <param name="FileNameChanged"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetValidPathName(string DestinationFolderPath, string DestinationFilePath, string ShortFolderPath, bool saveAttachInNativeFormat, bool SaveFileDirectlyInShortFolderPath, out bool FileNameChanged)
        {
            string Extension = string.Empty;
            string DestinationFileName = string.Empty;
            string FileName = string.Empty;
            string NewFilePath = string.Empty;
            string DestinationFolder = string.Empty;
            string dummyFileNamePath = string.Empty;
            FileNameChanged = false;
            try
            {
                // Cleaning happens before the path is split, so the extension, name and folder
                // below already have "_" in place of invalid characters.
                DestinationFilePath = RemoveInvalidCharsFromFilePath(DestinationFilePath);
                Extension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf("."));
                DestinationFileName = DestinationFilePath.Substring(
                                            DestinationFilePath.LastIndexOf('\\') + 1);
                // Splitting relies on the last backslash and the last dot. A path without either
                // throws, and the method then returns an empty string with FileNameChanged false.
                DestinationFolder = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));

                // The name is trimmed of surrounding spaces and dots, and characters invalid in a
                // file name become "_"; for example " ..Report.. " becomes "Report".
                FileName = DestinationFileName.Substring(0, DestinationFileName.LastIndexOf('.')).Trim();
                FileName = FileName.Trim(new char[] { '.' });
                FileName = RemoveInvalidCharsFromFileName(FileName);

                if ((Extension.ToLower() == ".html" || Extension.ToLower() == ".htm"))
                {
                    NewFilePath = DestinationFolder + "\\" + FileName + Extension;
                }
                else
                {
                    NewFilePath = DestinationFolder + "\\" + FileName + Extension;
                }
                dummyFileNamePath = NewFilePath;

                // FileNameChanged reports only trimming or moving: when the folder exists and the
                // path is short, the cleaned path is returned with the flag left false even if
                // cleaning altered characters.
                if (!SaveFileDirectlyInShortFolderPath)
                {
                    if (CheckIfFolderIsPresent(NewFilePath))
                    {


                        // IsLongFilePath uses its own fixed limit of 254 characters, while
                        // GetShortFilePath trims against MessageClass.LongFilePathLimit.
                        bool bIsLongFilePath = IsLongFilePath(NewFilePath);
                        if (bIsLongFilePath)
                        {
                            FileNameChanged = true;
                            //Get the new path after trimming the file name so that file path shouldnot exceed the long path limit
                            NewFilePath = GetShortFilePath(DestinationFolder, FileName, Extension);

                            if (IsLongFilePath(NewFilePath))
                            {
                                if (!string.IsNullOrEmpty(ShortFolderPath))
                                    NewFilePath = ProcessLongPath(ShortFolderPath, NewFilePath, Extension, saveAttachInNativeFormat);

                                else
                                {
                                    ExportFileInfo exportFileNameChangedInfo = new ExportFileInfo();
                                    exportFileNameChangedInfo.OriginalFileName = dummyFileNamePath;
                                    exportFileNameChangedInfo.ChangedFileName = NewFilePath;

                                    if (onExportFileNameChanged != null)
                                        onExportFileNameChanged(exportFileNameChangedInfo);
                                }
                            }
                            else
                            {
                                ExportFileInfo exportFileNameChangedInfo = new ExportFileInfo();
                                exportFileNameChangedInfo.OriginalFileName = dummyFileNamePath;
                                exportFileNameChangedInfo.ChangedFileName = NewFilePath;

                                if (onExportFileNameChanged != null)
                                    onExportFileNameChanged(exportFileNameChangedInfo);
                            }
                        }
                    }
                    else
                    {
                        // A destination folder that does not exist, or the
                        // SaveFileDirectlyInShortFolderPath flag below, sends the file straight to
                        // ProcessLongPath without any length check.
                        FileNameChanged = true;
                        NewFilePath = ProcessLongPath(ShortFolderPath, NewFilePath, Extension, saveAttachInNativeFormat);
                    }
                }
                else
                {
                    FileNameChanged = true;
                    NewFilePath = ProcessLongPath(ShortFolderPath, NewFilePath, Extension, saveAttachInNativeFormat);
                }

            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("Methods->GetValidPathName :: " + exp.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + exp.StackTrace);
            }

            return NewFilePath;
        }



        /// <summary>
        /// Checks whether the folder of the given file path exists.
        /// </summary>
        /// <param name="DestinationFilePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckIfFolderIsPresent(string DestinationFilePath)
        {
            bool isPresentFolder = false;
            try
            {
                if(!string.IsNullOrEmpty(DestinationFilePath))
                {
                    // Everything before the last backslash is treated as the folder, so
                    // "D:\out\a.pdf" checks "D:\out"; a path without a backslash throws inside the
                    // try and gives false.
                    string DestinationFolder = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));
                    if (Directory.Exists(DestinationFolder))
                    {
                        isPresentFolder = true;
                    }
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("Methods->CheckIfFolderIsPresent :: " + exp.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + exp.StackTrace);
            }

            return isPresentFolder;
        }


        /// <summary>
        /// Processes the path if path is greater than 255 chars
        /// </summary>
        /// <param name="ShortFolderPath"></param>
        /// <param name="FilePath"></param>
        /// <param name="Extension"></param>
        /// <param name="saveAttachInNativeFormat"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ProcessLongPath(string ShortFolderPath, string FilePath, string Extension, bool saveAttachInNativeFormat)
        {
            string FileNameWithoutPath = null;
            string NewFilePath = FilePath;
            try
            {
                ExportFileInfo exportFileNameChangedInfo = new ExportFileInfo();
                // The original path is captured before any change so the event can report both
                // versions.
                exportFileNameChangedInfo.OriginalFileName = NewFilePath;

                // Resolves the issue-file folder under ShortFolderPath, creating it if needed;
                // with an empty ShortFolderPath the file's own folder is used instead.
                ShortFolderPath = CreateIssueFileFolder(ShortFolderPath, NewFilePath);
                FileNameWithoutPath = NewFilePath.Substring(
                                            NewFilePath.LastIndexOf("\\") + 1).Trim();

                // MessageClass.IssueFilePath is static and is written twice here, first with the
                // original name and then with the collision-free name. It therefore holds the path
                // of the last file processed by any instance.
                MessageClass.IssueFilePath = ShortFolderPath + "\\" + FileNameWithoutPath;
                // With saveAttachInNativeFormat the chosen name carries " EMAIL" before the
                // extension, plus a "(n)" counter when that name is taken. Example: with
                // "Report.pdf" present in the issue folder, the result is "Report(1).pdf" without
                // the flag. With the flag and "Report EMAIL.pdf" present, it is "Report(1)
                // EMAIL.pdf".
                string NewFileName = GetNewFileName(MessageClass.IssueFilePath, saveAttachInNativeFormat);
                MessageClass.IssueFilePath = ShortFolderPath + "\\" + NewFileName;
                string OnlyFileName = GetFileNameWithoutExtension(NewFileName);

                // The extension is stripped here and re-added by GetShortFilePath, which also
                // trims the name to MessageClass.LongFilePathLimit.
                NewFilePath = GetShortFilePath(
                            ShortFolderPath,
                            OnlyFileName,
                            Extension);
                exportFileNameChangedInfo.ChangedFileName = NewFilePath;

                if (onExportFileNameChanged != null)
                    onExportFileNameChanged(exportFileNameChangedInfo);
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("Methods->ProcessLongPath :: " + exp.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + exp.StackTrace);
            }
            return NewFilePath;
        }

        /// <summary>
        /// This function is to get a new directory name based
        /// on existence of a directory with the same name.
        /// </summary>
        /// <param name="DestinationDirectoryPath">
        /// Destination Path where the new folders are to be created.
        /// </param>
        /// <param name="DirectoryName">
        /// Directory name in which the attachment is sought to be saved.
        /// </param>
        /// <returns>
        /// Returns a new Directory name.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetNewDirNameIfAlreadyExists(string DestinationDirectoryPath, string DirectoryName)
        {
            string NewDirectoryName = DirectoryName;
            try
            {
                int i = 0;
                string BaseDirectoryPath = DestinationDirectoryPath.TrimEnd('\\')
                    + "\\" + DirectoryName;
                string NewDirectoryPath = BaseDirectoryPath;

                // Probes Name, Name(1), Name(2) and so on until one does not exist, and returns
                // only the directory name, not the full path. Example: with "Att" and "Att(1)"
                // present under the destination, the result is "Att(2)". On an exception the
                // original name is returned.
                while (System.IO.Directory.Exists(NewDirectoryPath))
                {
                    i++;
                    NewDirectoryPath =
                        BaseDirectoryPath + "(" + i.ToString() + ")";
                }
                if (i == 0)
                    NewDirectoryName = DirectoryName;
                else
                    NewDirectoryName = DirectoryName + "(" + i.ToString() + ")";
            }
            catch (Exception except)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetNewDirNameIfAlreadyExists :: " + except.Message);
                MessageClass.ObjLogger.Error(
                    "Stack Strace :: " + except.StackTrace);
            }
            finally
            {
                DestinationDirectoryPath = null;
                DirectoryName = null;
            }
            return NewDirectoryName;
        }

        /// <summary>
        /// Get a valid new file path if the original path is already
        /// occupied.
        /// </summary>
        /// <param name="DestinationFilePath">
        /// Name and path of the file to be saved.
        /// </param>
        /// <param name="SaveAttachmentInNativeFormat">
        /// A flag to indicate whether the file is original native format or rtf format.
        /// </param>
        /// <returns>
        /// Returns a new path which is not occupied.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetNewFilePathIfFileAlreadyExists(string DestinationFilePath, bool SaveAttachmentInNativeFormat)
        {
            string strRetVal = null;
            try
            {
                string strFilePath = DestinationFilePath;
                // GetNewFileName returns only a name, so the folder of the input path is put back
                // in front of it.
                string strFileName = GetNewFileName(strFilePath, SaveAttachmentInNativeFormat);
                strRetVal = strFilePath.Substring(0, strFilePath.LastIndexOf('\\'));
                strRetVal = strRetVal + "\\" + strFileName;

                // When the numbered name pushes the path over 254 characters, the name is
                // shortened by as many characters as the path grew, and a free name is chosen
                // again in the same folder.
                if (IsLongFilePath(strRetVal))
                {
                    strFileName = TrimNCharsInFileName(strFileName,
                                    (strRetVal.Length - strFilePath.Length));
                    strRetVal = strFilePath.Substring(0, strFilePath.LastIndexOf('\\'));
                    strRetVal = strRetVal + "\\" + strFileName;
                    strFileName = GetNewFileName(strRetVal, SaveAttachmentInNativeFormat);
                    strRetVal = strFilePath.Substring(0, strFilePath.LastIndexOf('\\'));
                    strRetVal = strRetVal + "\\" + strFileName;
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetNewFilePathIfFileAlreadyExists :: "
                    + exp.Message);
                MessageClass.ObjLogger.Error(
                    "Stack Strace :: " + exp.StackTrace);
            }
            return strRetVal;
        }

        /// <summary>
        /// Method to trim n characters in the file name
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="NumOfCharsToTrim"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string TrimNCharsInFileName(string FileName, int NumOfCharsToTrim)
        {
            string RetVal = null;
            try
            {
                if (!string.IsNullOrEmpty(FileName))
                {
                    string Extension = FileName.Substring(FileName.LastIndexOf('.'));
                    string FilePath = FileName.Substring(0, FileName.LastIndexOf('\\') + 1);
                    // Removes NumOfCharsToTrim characters just before the last dot and keeps the
                    // extension. Example: "Report(1).pdf" with 3 gives "Report.pdf". A name
                    // without a dot, or a count larger than the part before the dot, makes
                    // Substring throw, and null is returned.
                    RetVal = FileName.Substring(0, (FileName.LastIndexOf('.') - NumOfCharsToTrim)) + Extension;
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods -> TrimNCharsInFileName :: Error due to  " + exp.Message);
                MessageClass.ObjLogger.Error(
                    "Stack Strace :: " + exp.StackTrace);
            }
            return RetVal;
        }

        /// <summary>
        /// Method to return file name without extension
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetFileNameWithoutExtension(string FilePath)
        {
            string FileName = null;
            try
            {
                if (!string.IsNullOrEmpty(FilePath))
                {
                    // Only the part after the last backslash is examined, so dots in folder names
                    // are ignored. For example, "C:\a.b\file" gives "file" and
                    // "C:\x\archive.tar.gz" gives "archive.tar". Null or empty input returns null.
                    FileName = FilePath.Substring(FilePath.LastIndexOf('\\') + 1);
                    if (FileName.Contains("."))
                        FileName = FileName.Substring(0, FileName.LastIndexOf('.'));
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetFileNameWithoutExtension :: " + exp.Message);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            return FileName;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void raiseEvent()
        {
            try
            {
                // Handlers run synchronously first, then Set releases one thread waiting on
                // m_objAutoReset. If a handler throws, Set is skipped and the exception is only
                // logged.
                if (eDriveFullInfo != null)
                {
                    // Raise event.
                    eDriveFullInfo();
                }

                m_objAutoReset.Set();
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->raiseEvent :: "
                    + exp.Message);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
        }

        /// <summary>
        /// Function to create PDF from the given HTML String
        /// </summary>
        /// <param name="HTMLString"></param>
        /// <param name="DestinationFolderPath"></param>
        /// <param name="DestinationFileName"></param>
        /// <param name="TempStorageFolderPath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool
            ConvertHtmlToPdf(string HTMLString, string DestinationFolderPath,
            string DestinationFileName, string TempStorageFolderPath)
        {
            bool boolRetVal = false;

            StringReader objStringReader = null;

            string TempHtmlFolder = null;
            try
            {
                // Constructing the reader over a null string throws, so null HTML ends in the
                // outer catch and the method returns false.
                objStringReader = new StringReader(HTMLString);
                objStringReader.ReadToEnd();

                try
                {
                    bool Folder;
                    // The HTML is written to a temporary ".html" file named after
                    // DestinationFileName inside the temp HTML folder under TempStorageFolderPath,
                    // and that file's path is passed to HtmlToPDF.
                    TempHtmlFolder =
                        CreateFolderForTempStoringHtmlFiles(TempStorageFolderPath, out Folder);
                    // If the temp folder is not available, false is returned before anything is
                    // written.
                    if (!Folder)
                    {
                        MessageClass.ObjLogger.Error(
                            "Methods->ConvertHtmlToPdf :: "
                            + MessageClass.ErrMsg_UnableToCreateHtmlFolder
                            + "Html Folder Path: '"
                            + TempStorageFolderPath.TrimEnd('\\')
                            + MessageClass.TempHtmlFolderName
                            + "'");
                        return boolRetVal;
                    }
                    bool boolSaveSuccess =
                        SaveHtmlFormatToHtmlFile(
                        HTMLString, TempHtmlFolder, DestinationFileName);
                    // A failed save also returns false, and no conversion is attempted.
                    if (!boolSaveSuccess)
                    {
                        MessageClass.ObjLogger.Error(
                            "Methods->ConvertHtmlToPdf :: "
                            + MessageClass.ErrMsg_UnableToSaveHtmlFormat_To_File
                            + "Html Folder Path: '"
                            + TempHtmlFolder
                            + "' DestinationFileName: '"
                            + DestinationFileName
                            + "'");
                        return boolRetVal;
                    }
                    boolRetVal =
                        HtmlToPDF(
                            HTMLString,
                            TempHtmlFolder.TrimEnd('\\')
                            + "\\"
                            + DestinationFileName + ".html",
                            DestinationFolderPath,
                            DestinationFileName
                            );

                    // The temporary HTML file is deleted after conversion whatever the result; if
                    // HtmlToPDF throws, the catch is reached first and the file remains.
                    DeleteFile(TempHtmlFolder.TrimEnd('\\') + "\\" + DestinationFileName + ".html");
                }
                catch (Exception exp)
                {
                    MessageClass.ObjLogger.Error(
                        "Methods->ConvertHtmlToPdf :: ", exp);
                    MessageClass.ObjLogger.Error(
                        "StackTrace :: ", exp);
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->ConvertHtmlToPdf :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: ", exp);
            }
            finally
            {
                if (objStringReader != null)
                {
                    objStringReader.Close();
                    objStringReader = null;
                }
                TempHtmlFolder = null;

                DestinationFolderPath = null;
                DestinationFileName = null;
                TempStorageFolderPath = null;
            }

            return boolRetVal;
        }

        /// <summary>
        /// Function to append custom properties to the PDF StringBuilder
        /// </summary>
        /// <param name="CustomProperties"></param>
        /// <param name="sb"></param>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void
            AppendCustomProperties(System.Collections.Hashtable CustomProperties, ref StringBuilder sb)
        {
            string[] CustomPropertiesKeys = null;
            object PropertyValue = null;

            try
            {
                if (CustomProperties != null)
                {
                    if (CustomProperties.Count > 0)
                    {
                        // Keys are copied into a string array so the hashtable can be indexed by
                        // position. A non-string key makes CopyTo throw, which the outer catch
                        // logs, and then no property is appended. Hashtable order is not insertion
                        // order, so rows can come out in any order.
                        CustomPropertiesKeys = new string[CustomProperties.Count];
                        CustomProperties.Keys.CopyTo(CustomPropertiesKeys, 0);

                        for (int i = 0; i < CustomPropertiesKeys.Length; i++)
                        {
                            try
                            {
                                PropertyValue = CustomProperties[CustomPropertiesKeys[i]];
                                // Null values are skipped here and empty strings in
                                // AppendPropertyNameAndValue, so neither yields a row; a failure
                                // on one property is logged and the loop carries on.
                                if (PropertyValue != null)
                                {
                                    AppendPropertyNameAndValue(
                                        CustomPropertiesKeys[i],
                                        PropertyValue,
                                        ref sb);
                                }
                            }
                            catch (Exception exp)
                            {
                                MessageClass.ObjLogger.Error(
                                    "Methods->AppendCustomProperties :: while appending custom property", exp);
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->AppendCustomProperties :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                CustomProperties = null;
                CustomPropertiesKeys = null;
                PropertyValue = null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void
            AppendCustomProperties(System.Collections.Hashtable CustomProperties, ref Document objPdfPDOC)
        {
            string[] CustomPropertiesKeys = null;
            object PropertyValue = null;

            try
            {
                if (CustomProperties != null)
                {
                    if (CustomProperties.Count > 0)
                    {
                        // Uses the same traversal as the StringBuilder overload, but each property
                        // is added to the document as its own two-column table through
                        // AppendPropertyNameAndValue(ref Document, ...).
                        CustomPropertiesKeys = new string[CustomProperties.Count];
                        CustomProperties.Keys.CopyTo(CustomPropertiesKeys, 0);

                        for (int i = 0; i < CustomPropertiesKeys.Length; i++)
                        {
                            try
                            {
                                PropertyValue = CustomProperties[CustomPropertiesKeys[i]];
                                if (PropertyValue != null)
                                {
                                    AppendPropertyNameAndValue(ref objPdfPDOC,
                                                    CustomPropertiesKeys[i],
                                                    PropertyValue);
                                }
                            }
                            catch (Exception exp)
                            {
                                MessageClass.ObjLogger.Error(
                                    "Methods->AppendCustomProperties :: while appending custom property", exp);
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->AppendCustomProperties :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                CustomProperties = null;
                CustomPropertiesKeys = null;
                PropertyValue = null;
            }
        }

        /// <summary>
        /// Conversion of an HTML file to PDF; no converter is attached,
        /// so the conversion is not performed.
        /// </summary>
        /// <param name="HtmlString">
        /// HTMLString.
        /// </param>
        /// <param name="HtmlFilePath">
        /// HTML file path.
        /// </param>
        /// <param name="DestinationFolderPath">
        /// DestFolderPath : Destination folder is the output/results folder, 
        /// it can be on the local hard drive or on a network share. 
        /// This is where the .PDF output will be created.
        /// </param>
        /// <param name="DestinationFileName">
        /// Destination FileName for the .PDF file that will be created.
        /// </param>
        /// <returns>
        /// Always returns False.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool
            HtmlToPDF(string HtmlString, string HtmlFilePath,
            string DestinationFolderPath, string DestinationFileName)
        {
            bool boolRetVal = false;

            return boolRetVal;
        }

        /// <summary>
        /// Function to create a document instance.
        /// </summary>
        /// <returns>Document object.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Document
            GetDocumentObject()
        {
            Document objDocument = null;
            try
            {
                // Creates a Document with iTextSharp's default page size and margins; null comes
                // back if construction fails.
                objDocument = new Document();
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetDocumentObject :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: ", exp);
            }
            return objDocument;
        }

        /// <summary>
        /// Function to create a PdfTable.
        /// </summary>
        /// <returns>PdfPTable object.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal
            PdfPTable GetPdfPTableObject(int NumberOfColumns)
        {
            PdfPTable objPdfPTable = null;
            try
            {
                // Returns null instead of throwing if the table cannot be created, so callers must
                // check the result before adding cells.
                objPdfPTable = new PdfPTable(NumberOfColumns);
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetPdfPTableObject :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: ", exp);
            }
            return objPdfPTable;
        }

        /// <summary>
        /// This function removes all the invalid chars from the file name
        /// </summary>
        /// <param name="filename">string type object of File name.</param>
        /// <returns>Valid file name.</returns>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string strReturnVal = filename;
            try
            {
                // Path.GetInvalidFileNameChars includes both slashes and ":", so the whole
                // argument is treated as one name: "a:b/c" becomes "a_b_c", and a full path would
                // lose its separators. Null input throws on Replace, is logged, and null is
                // returned.
                foreach (char tmpChar in Path.GetInvalidFileNameChars())
                {
                    strReturnVal = strReturnVal.Replace(tmpChar, '_');
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->RemoveInvalidCharsFromFileName :: ",
                    exp);
                MessageClass.ObjLogger.Error(
                   "StackTrace :: " + exp.StackTrace);
            }
            return strReturnVal;
        }

        /// <summary>
        /// Closes the given document; raises the drive full event when the disk is full.
        /// </summary>
        /// <param name="DestinationFilePath"></param>
        /// <param name="p_objDoc"></param>
        /// <param name="SavedFilePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool
CreatePdfFile(string DestinationFilePath, Document p_objDoc, out string SavedFilePath)
        {
            bool boolRetVal = false;

            FileStream objFileStream = null;
            PdfWriter objPdfWriter = null;

            Document doc = new Document(
                PageSize.A4, 36, 36, 36, 36);
            SavedFilePath = null;
            try
            {
                try
                {
                    // Closing the caller's document finishes the PDF through whatever writer the
                    // caller attached to it. Success is recorded as soon as Close returns, and the
                    // destination path is reported back without inspecting the file.
                    p_objDoc.Close();
                    p_objDoc = null;
                    boolRetVal = true;
                    SavedFilePath = DestinationFilePath;
                }
                catch (Exception exp)
                {
                    // Disk exhaustion is recognised only by this message text; it fires
                    // eDriveFullInfo and releases a waiter on m_objAutoReset. Any other failure is
                    // just logged, and the result stays false because it is set true only after a
                    // successful Close.
                    if (exp.Message.Contains("There is not enough space on the disk"))
                    {
                        raiseEvent();
                        boolRetVal = false;
                    }
                    MessageClass.ObjLogger.Error(
                        "Methods->CreatePdfFile :: while adding attachment Message :: " + exp.Message);
                }
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("There is not enough space on the disk"))
                {
                    raiseEvent();
                    boolRetVal = false;
                }
                MessageClass.ObjLogger.Error(
                    "Methods->CreatePdfFile :: ", exp);
            }
            finally
            {
                // If Close failed above, the reference was not cleared, so Close is attempted once
                // more here.
                if (p_objDoc != null)
                {
                    p_objDoc.Close();
                    p_objDoc = null;
                }
                if (objFileStream != null)
                {
                    objFileStream.Close();
                    objFileStream = null;
                }
                if (objPdfWriter != null)
                {
                    objPdfWriter.Close();
                    objPdfWriter = null;
                }
                DestinationFilePath = null;
                p_objDoc = null;
            }
            return boolRetVal;
        }

        /// <summary>
        /// Checks whether the path is longer than 254 characters.
        /// </summary>
        /// <param name="DestinationFilePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool
            IsLongFilePath(string DestinationFilePath)
        {
            bool boolRetVal = false;
            try
            {
                // The comparison is strictly greater than 254: a 254-character path is not long, a
                // 255-character one is, and null or empty is never long.
                if (
                    !string.IsNullOrEmpty(DestinationFilePath) &&
                    DestinationFilePath.Length > 254)
                {
                    boolRetVal = true;
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->IsLongFilePath :: ",
                    exp);
            }
            finally
            {
                DestinationFilePath = null;
            }
            return boolRetVal;
        }

        /// <summary>
        /// This function is to get a new file name by appending numbers
        /// to the file if a file with the original name exists.
        /// </summary>
        /// <param name="FilePath">Destination file path.</param>
        /// <param name="saveAttachInNativeFormat">
        /// Whether the file is in native format (i.e just a copy) or in RTF format.
        /// </param>
        /// <returns>Returns a new filename if a file by the name exists.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetNewFileName(string FilePath, bool saveAttachInNativeFormat)
        {
            string NewFileName = null;
            int i = 0;
            string DestinationFolderPath = null;
            try
            {
                // The folder is taken up to the last backslash; a path without one throws here,
                // and null is returned.
                DestinationFolderPath = FilePath.Substring(0, FilePath.LastIndexOf('\\'));
                DestinationFolderPath = DestinationFolderPath.TrimEnd('\\');

                string OriginalFilename = System.IO.Path.GetFileNameWithoutExtension(FilePath);
                string FileExtention = System.IO.Path.GetExtension(FilePath);

                if (!string.IsNullOrEmpty(FileExtention) && !FileExtention.Contains("."))
                {
                    FileExtention = "." + FileExtention;
                }
                string DestinationFileName = System.IO.Path.GetFileNameWithoutExtension(FilePath);
                NewFileName = DestinationFileName;
                // With the native-format flag, " EMAIL" is added even to the first candidate, and
                // the counter goes before it. Example for "D:\o\Mail.msg": without the flag, an
                // existing "Mail.msg" gives "Mail(1).msg". With the flag the first try is "Mail
                // EMAIL.msg", and if that exists, "Mail(1) EMAIL.msg".
                if (saveAttachInNativeFormat)
                    DestinationFileName = DestinationFileName + " EMAIL";

                string DestFilePath = DestinationFolderPath.TrimEnd('\\') + "\\" + DestinationFileName + FileExtention;
                while (System.IO.File.Exists(DestFilePath))
                {
                    i = i + 1;
                    if (saveAttachInNativeFormat)
                        DestinationFileName = NewFileName + "(" + i.ToString() + ")" + " EMAIL";
                    else
                        DestinationFileName = NewFileName + "(" + i.ToString() + ")";


                    DestFilePath = DestinationFolderPath.TrimEnd('\\') + "\\" + DestinationFileName + FileExtention;
                }

                // Only the file name with its extension is returned; callers join it to a folder
                // themselves.
                NewFileName = DestinationFileName + FileExtention;
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetNewFileName :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: ", exp);
            }
            return NewFileName;
        }

        /// <summary>
        /// This function is to return the date as string value.
        /// </summary>
        /// <param name="objDateTime">Date Time Object</param>
        /// <returns>Returns DateTime object as string.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetDateTimeValue(DateTime objDateTime)
        {
            string DateOrTimeProperty = null;
            try
            {
                // DateTime.MinValue stands for an unset date and becomes null, which makes callers
                // skip the property; other values are formatted with the current culture by
                // Convert.ToString.
                if (objDateTime == DateTime.MinValue)
                {
                    DateOrTimeProperty = null;
                }
                else
                {
                    DateOrTimeProperty = Convert.ToString(objDateTime);
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetDateTimeValue :: " + exp.Message);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            return DateOrTimeProperty;
        }

        /// <summary>
        /// Function to append the appointment property names and their values 
        /// to the Pdf Table.
        /// </summary>
        /// <param name="objPdfPDoc">Pdf document to be appended with the property</param>
        /// <param name="PropertyName">Property name</param>
        /// <param name="objPropertyValue">Object Property Value to be Appended.</param>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AppendPropertyNameAndValue(ref Document objPdfPDoc, string PropertyName, object objPropertyValue)
        {
            try
            {
                if (objPropertyValue != null)
                {
                    // DateTime values go through GetDateTimeValue, so an unset date turns null and
                    // is skipped by the next check; other types are shown through their ToString
                    // text.
                    if (objPropertyValue.GetType().Name.Equals("DateTime"))
                    {
                        objPropertyValue = GetDateTimeValue((DateTime)objPropertyValue);
                    }
                    if (objPropertyValue != null && !(string.IsNullOrEmpty(Convert.ToString(objPropertyValue.ToString()))))
                    {
                        // A one-column Record is built so that AddPropertyAndVal can render the
                        // name in bold and the value in regular 10-point Times. Each property
                        // therefore becomes its own two-column table holding one row, added
                        // straight to the document.
                        PdfPTable objPPTable = new PdfPTable(2);
                        Record objRecord = new Record();
                        objRecord.m_ColumnList = new Column[] { new Column() };
                        objRecord.m_ColumnList[0].m_strColumnName = PropertyName;
                        objRecord.m_ColumnList[0].m_strColumnValue = Convert.ToString(objPropertyValue);
                        AddPropertyAndVal(objRecord, ref objPPTable);
                        objPdfPDoc.Add(objPPTable);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->AppendPropertyNameAndValue :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                PropertyName = null;
                objPropertyValue = null;
            }

        }




        /// <summary>
        /// Function to create a issue file folder
        /// </summary>
        /// <param name="ShortFolderPath"></param>
        /// <param name="DestinationFilePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string CreateIssueFileFolder(string ShortFolderPath, string DestinationFilePath)
        {
            string strRetVal = null;
            try
            {
                // With no short folder, the destination file's own folder is returned and nothing
                // is created. Otherwise the issue-file folder under ShortFolderPath is created
                // when missing and its path is returned; for example "D:\s\" yields "D:\s"
                // followed by a backslash and MessageClass.IssueFileFolderName. Any exception
                // returns null.
                if (string.IsNullOrEmpty(ShortFolderPath))
                    ShortFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf('\\'));
                else
                {
                    if (!System.IO.Directory.Exists(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName))
                    {
                        System.IO.Directory.CreateDirectory(ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName);
                        ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                    }
                    else
                        ShortFolderPath = ShortFolderPath.TrimEnd('\\') + "\\" + MessageClass.IssueFileFolderName;
                }
                strRetVal = ShortFolderPath;
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->CreateIssueFileFolder :: " + exp.Message);
                MessageClass.ObjLogger.Error(
                    "Stack Strace :: " + exp.StackTrace);
            }
            finally
            {
                DestinationFilePath = null;
            }
            return strRetVal;
        }

        /// <summary>
        /// This function returns new path by trimming the filename alone from the given path upto 242 characters
        /// and automatically appends the extension 
        /// </summary>
        /// <param name="ShortFolderPath">If folder path is empty then function assumes it is present in drive </param>
        /// <param name="FileNameWithoutExtension"></param>
        /// <param name="FileExtension"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetShortFilePath(string ShortFolderPath, string FileNameWithoutExtension, string FileExtension)
        {
            string shortPath = null;
            try
            {
                // Length is measured on folder plus name without the extension. When that is
                // within MessageClass.LongFilePathLimit, the path is returned with the extension
                // added and no collision check.
                shortPath = ShortFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension;
                int FileNameLen = FileNameWithoutExtension.Length;

                //This loop trims file name until the total path of the file no longer exceeds 242 chars
                if (shortPath.Length > MessageClass.LongFilePathLimit)
                {
                    // Cuts one trailing character at a time, stopping at a one-character name, so
                    // a folder path that alone exceeds the limit still yields an over-long result.
                    while (shortPath.Length > MessageClass.LongFilePathLimit)
                    {
                        if (FileNameLen == 1)
                            break;

                        shortPath = ShortFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension.Substring(0, (FileNameLen - 1));
                        FileNameLen = FileNameLen - 1;
                    }


                    string FileNameWithExt = shortPath.Substring(shortPath.LastIndexOf("\\") + 1);

                    //This line is to get the new name by appending "(n)" at end of file name
                    //if file name is already present in the folder 
                    string NewFileName = GetNewFileName(shortPath + FileExtension, false);

                    bool isFileNameChanged = false;
                    // The name counts as changed when GetNewFileName had to add a "(n)" counter
                    // because a file with the trimmed name already exists.
                    if (FileNameWithExt + FileExtension != NewFileName)
                    {
                        isFileNameChanged = true;
                    }

                    string FolderPath = shortPath.Substring(0, shortPath.LastIndexOf("\\"));
                    string newFileNameWithoutPath = NewFileName.Substring(0, NewFileName.LastIndexOf(FileExtension));
                    shortPath = FolderPath.TrimEnd('\\') + "\\" + newFileNameWithoutPath;

                    //If the changed file name exceeds the limit again, the number suffix
                    //replaces the last characters of the trimmed file name.
                    if (shortPath.Length > MessageClass.LongFilePathLimit)
                    {
                        // When the counter pushes the path back over the limit, the counter
                        // overwrites the last characters of the trimmed name so the length stays
                        // the same. Example: trimmed name "abcdefg" with an existing "abcdefg.pdf"
                        // gives "abcdefg(1).pdf"; if that is too long, the result is
                        // "abcd(1).pdf".
                        if (isFileNameChanged)
                        {
                            string NameChanged = NewFileName.Substring(NewFileName.LastIndexOf("("),
                                                                       NewFileName.LastIndexOf(")") - (NewFileName.LastIndexOf("(")) + 1);
                            string FileNameNew = FileNameWithExt;
                            if (FileNameWithExt.Length > NameChanged.Length)
                            {
                                FileNameNew = FileNameWithExt.Substring(0, FileNameWithExt.Length - NameChanged.Length);
                                FileNameNew = FileNameNew + NameChanged;
                            }

                            shortPath = FolderPath.TrimEnd('\\') + "\\" + FileNameNew;
                        }
                        else
                            return shortPath + FileExtension;

                    }

                }


            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetShortFilePath :: " + exp.Message);
                MessageClass.ObjLogger.Error(
                    "Stack Strace :: " + exp.StackTrace);
            }
            finally
            {
                ShortFolderPath = null;
                FileNameWithoutExtension = null;
            }
            return shortPath + FileExtension;
        }

        /// <summary>
        /// To be used only in the GENERIC MSG PLUGIN
        /// Function to add properties and values to the PDF Document.
        /// </summary>
        /// <param name="objRecord"></param>
        /// <param name="p_objPDFPTable"></param>
        /// <returns></returns>
        public void
            AddPropertyAndVal(Record objRecord, ref PdfPTable p_objPDFPTable)
        {
            PdfPCell objNamePdfPCell = null;
            PdfPCell objValuePdfPCell = null;
            try
            {
                // Each column contributes a bold name cell and a regular value cell, both 10-point
                // Times Roman, so in a two-column table each column becomes one row. Cells added
                // before an exception, such as one from a null column list or entry, stay in the
                // table.
                foreach (Column tm in objRecord.m_ColumnList)
                {
                    objNamePdfPCell = new PdfPCell(
                        new Phrase(
                            tm.m_strColumnName,
                            new Font(Font.FontFamily.TIMES_ROMAN,
                                10, Font.BOLD)));
                    p_objPDFPTable.AddCell(objNamePdfPCell);

                    objValuePdfPCell = new PdfPCell(
                        new Phrase(tm.m_strColumnValue,
                        new Font(Font.FontFamily.TIMES_ROMAN,
                            10)));
                    p_objPDFPTable.AddCell(objValuePdfPCell);
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->AddPropertyAndVal :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
        }

        /// <summary>
        /// Appending Property Name and 
        /// Function to add signature properties and values to the document.
        /// </summary>
        /// <param name="objPdfPTable"></param>
        /// <param name="PropertyName"></param>
        /// <param name="objPropertyValue"></param>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void
            AppendHtmlValue(ref PdfPTable objPdfPTable, string PropertyName, object objPropertyValue)
        {
            PdfPCell PropertyNameColumn = null;
            PdfPCell PropertyValueColumn = null;
            System.Collections.Generic.List<IElement> htmlarraylist =
                null;
            try
            {
                // Null or empty values add no cells. Otherwise the name goes into a plain cell,
                // and the value is parsed by iTextSharp's simple HTMLWorker, whose elements fill a
                // single value cell. An element the cell refuses is logged and skipped, and the
                // remaining elements are still added.
                if (objPropertyValue != null && !(string.IsNullOrEmpty(Convert.ToString(objPropertyValue.ToString()))))
                {
                    PropertyNameColumn = new PdfPCell(new Phrase(PropertyName));

                    objPdfPTable.AddCell(PropertyNameColumn);
                    PropertyValueColumn = new PdfPCell();
                    htmlarraylist = iTextSharp.text.html.simpleparser.HTMLWorker.ParseToList(
                                    new StringReader(Convert.ToString(objPropertyValue)),
                                    new iTextSharp.text.html.simpleparser.StyleSheet());
                    for (int k = 0; k < htmlarraylist.Count; k++)
                    {
                        try
                        {
                            PropertyValueColumn.AddElement(htmlarraylist[k]);
                        }
                        catch (Exception exp)
                        {
                            MessageClass.ObjLogger.Error(
                                "Methods->AppendHtmlValue :: " + exp.Message);
                        }
                    }
                    objPdfPTable.AddCell(PropertyValueColumn);
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->AppendHtmlValue :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                PropertyName = null;
                objPropertyValue = null;
                PropertyNameColumn = null;
                PropertyValueColumn = null;
                htmlarraylist = null;
            }
        }

        /// <summary>
        /// Appending Property Name and 
        /// Function to append the appointment property names and their values 
        /// to the StringBuilder.
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="objPropertyValue"></param>
        /// <param name="objStringBuilder"></param>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AppendPropertyNameAndValue(string PropertyName, object objPropertyValue, ref StringBuilder objStringBuilder)
        {
            try
            {
                if (objPropertyValue != null)
                {
                    if (!(string.IsNullOrEmpty(Convert.ToString(objPropertyValue.ToString()))))
                    {
                        string strText = null;

                        strText = Convert.ToString(objPropertyValue.ToString());
                        // Produces one row such as
                        // "<tr><td><B>Subject</B></td><td>Hello</td></tr>", and the enclosing
                        // table markup comes from the caller. Name and value are inserted
                        // verbatim, so markup they contain is rendered as HTML. DateTime values
                        // use ToString here, DateTime.MinValue included.
                        objStringBuilder.Append("<tr>");

                        string FormattedString = "<td>" + "<B>" + PropertyName + "</B>" + "</td>"
                            + "<td>" + strText + "</td>";
                        objStringBuilder.Append(FormattedString);
                        objStringBuilder.Append("</tr>");
                    }
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->AppendPropertyNameAndValue :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                PropertyName = null;
                objPropertyValue = null;
            }

        }

        /// <summary>
        /// Create a folder at the place where it is specified.
        /// </summary>
        /// <param name="PathToCreateFolderIn">
        /// The path where the folder is to be created
        /// </param>
        /// <param name="FolderName"></param>
        /// <param name="FolderCreated"></param>
        /// <returns>Returns the folder name that has been created.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string CreateFolder(string PathToCreateFolderIn, string FolderName, out bool FolderCreated)
        {
            string strRetVal = null;
            FolderCreated = false;
            try
            {
                // Path.Combine returns FolderName alone when it is rooted, and throws for a null
                // argument, which leaves FolderCreated false and returns null.
                string TempFolderPath = Path.Combine(PathToCreateFolderIn, FolderName);
                // FolderCreated means the folder is available, not that this call made it: an
                // existing folder also sets it to true.
                if (!System.IO.Directory.Exists(TempFolderPath))
                {
                    System.IO.Directory.CreateDirectory(TempFolderPath);
                    strRetVal = TempFolderPath;
                    FolderCreated = true;
                }
                else
                {
                    strRetVal = TempFolderPath;
                    FolderCreated = true;
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->CreateFolder :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                PathToCreateFolderIn = null;
                FolderName = null;
            }
            return strRetVal;
        }

        /// <summary>
        /// Function to return string representation of a numeric 
        /// importance value.
        /// </summary>
        /// <param name="p_Importance">Importance value.</param>
        /// <returns>Returns string representation of a numeric 
        /// importance value.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetImportanceString(int p_Importance)
        {
            string retString = null;
            try
            {
                // Maps 0, 1 and 2 to Low, Normal and High; any other number returns null, so
                // callers must allow for a missing value.
                switch (p_Importance.ToString())
                {
                    case "0":
                        retString = "Low";
                        break;
                    case "1":
                        retString = "Normal";
                        break;
                    case "2":
                        retString = "High";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetImportanceString :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            return retString;
        }

        /// <summary>
        /// Get the path of the Plugin assembly
        /// </summary>
        /// <returns>Path of the Plugin assembly</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string getApplicationPath()
        {
            // Starts as the literal method name, which is what comes back if reading the executing
            // assembly's location fails; otherwise the folder of the assembly containing this code
            // is returned.
            string strRetVal = "getApplicationPath";
            try
            {
                strRetVal =
                    Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location);
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->getApplicationPath :: " + exp.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + exp.StackTrace);
            }
            return strRetVal;
        }

        /// <summary>
        /// Create OutlookParse string using a list of parameters.
        /// </summary>
        /// <param name="p_objStringParams">
        /// Structure of parameters for PDF conversion, including whether to 
        /// show/not show, Sender,Receiver,CC,Date,Attachment,Subject,Images,..etc
        /// </param>
        /// <returns>Returns OutlookParse settings string based on the parameters
        /// specified.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetOptionStringForPDFFormat(OptionStringParams p_objStringParams)
        {
            string strMethodName = "GetOptionStringForPDFFormat";
            string strConversionFormat = null;
            string strShowSender = null;
            string strShowReceiver = null;
            string strShowCC = null;
            string strShowDate = null;
            string strShowAttachments = null;
            string strShowSubject = null;
            string strShowImages = null;
            string strShowRFCHeaders = null;
            string strShowHeader = null;
            string strShowFooter = null;
            string strPageSize = null;
            string strPageOrientation = null;
            string strpLeftMargin = string.Empty;
            string strRightMargin = string.Empty;
            string strTopMargin = string.Empty;
            string strBottomMargin = string.Empty;
            bool boolPrintingHeader = false;
            bool boolPrintingFooter = false;
            // Header and footer are always off.
            // Option string layout:
            // $strConversionFormat" "$strShowSender" "$strShowReceiver" "$strShowCC" "$strShowDate" "$strShowAttachments" "$strShowSubject" "$strShowImages" - msg $strShowRFCHeaders "$strTopMargin" "$strLeftMargin" "$strBottomMargin" "$strRightMargin"  "$strPageOrientation" "$strPageSize" "$strShowHeader" "$strShowFooter""
            try
            {
                // Each display flag yields its switch when on and the same switch with ":off" when
                // off, so all seven of these switches appear in the result.
                if (!p_objStringParams.ShowSender)
                {
                    strShowSender = "-sender:off";
                }
                else
                {
                    strShowSender = "-sender";
                }

                if (!p_objStringParams.ShowReceiver)
                {
                    strShowReceiver = "-rcpt:off";
                }
                else
                {
                    strShowReceiver = "-rcpt";
                }

                if (!p_objStringParams.ShowCC)
                {
                    strShowCC = "-cc:off";
                }
                else
                {
                    strShowCC = "-cc";
                }

                if (!p_objStringParams.ShowDate)
                {
                    strShowDate = "-date:off";
                }
                else
                {
                    strShowDate = "-date";
                }

                if (!p_objStringParams.ShowAttachment)
                {
                    strShowAttachments = "-attach:off";
                }
                else
                {
                    strShowAttachments = "-attach";
                }

                if (!p_objStringParams.ShowSubject)
                {
                    strShowSubject = "-subject:off";
                }
                else
                {
                    strShowSubject = "-subject";
                }

                if (!p_objStringParams.ShowImages)
                {
                    strShowImages = "-images:off";
                }
                else
                {
                    strShowImages = "-images";
                }

                // RFC headers differ from the other flags: the switch, with its own leading space,
                // is emitted only when requested, and nothing is emitted otherwise.
                if (!p_objStringParams.ShowRfcHeaders)
                {
                    strShowRFCHeaders = "";
                }
                else
                {
                    strShowRFCHeaders = " -rfcheaders";
                }

                if (!boolPrintingHeader)
                {
                    // put default values,that is off
                    strShowHeader = "-Head:off";
                }
                else
                {
                    strShowHeader = "-Head:off";
                }
                if (!boolPrintingFooter)
                {
                    // put default values,that is off
                    strShowFooter = "-Foot:off";
                }
                else
                {
                    strShowFooter = "-Foot:off";
                }

                // Orientation and page size fall back to Landscape and A4 when empty; the four
                // margins are added only when given, each with its own leading space.
                if (!(string.IsNullOrEmpty(p_objStringParams.Page_Orientation)))
                {
                    strPageOrientation = " -po " + p_objStringParams.Page_Orientation;
                }
                else
                {
                    strPageOrientation = " -po Landscape";
                }

                if (!(string.IsNullOrEmpty(p_objStringParams.Page_Size)))
                {
                    strPageSize = " -ps " + p_objStringParams.Page_Size;
                }
                else
                {
                    strPageSize = " -ps A4";
                }
                if (!(string.IsNullOrEmpty(p_objStringParams.Top_Margin)))
                {
                    strTopMargin = " -TM " + p_objStringParams.Top_Margin;
                }

                if (!(string.IsNullOrEmpty(p_objStringParams.Bottom_Margin)))
                {
                    strBottomMargin = " -BM " + p_objStringParams.Bottom_Margin;
                }


                if (!(string.IsNullOrEmpty(p_objStringParams.Left_Margin)))
                {
                    strpLeftMargin = " -LM " + p_objStringParams.Left_Margin;
                }


                if (!(string.IsNullOrEmpty(p_objStringParams.Right_Margin)))
                {
                    strRightMargin = " -RM " + p_objStringParams.Right_Margin;
                }

                // Worked example with ConversionFormat F, all seven flags on, no RFC headers, no
                // margins and empty orientation and size: "F -sender -rcpt -cc -date -attach
                // -subject -images - msg -po Landscape -ps A4 -Head:off -Foot:off". A null
                // parameter object throws at the first flag, and null is returned.
                strConversionFormat =
                    p_objStringParams.ConversionFormat +
                    " " + strShowSender +
                    " " + strShowReceiver +
                    " " + strShowCC +
                    " " + strShowDate +
                    " " + strShowAttachments +
                    " " + strShowSubject +
                    " " + strShowImages +
                    " - msg" +
                    strShowRFCHeaders +
                    strTopMargin +
                    strpLeftMargin +
                    strBottomMargin +
                    strRightMargin +
                    strPageOrientation +
                    strPageSize +
                    " " + strShowHeader +
                    " " + strShowFooter;
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->" + strMethodName
                    + " :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace :: " + exp.StackTrace);
            }
            finally
            {
                strShowSender = null;
                strShowReceiver = null;
                strShowCC = null;
                strShowDate = null;
                strShowAttachments = null;
                strShowSubject = null;
                strShowImages = null;
                strShowRFCHeaders = null;
                strShowHeader = null;
                strShowFooter = null;
                strPageSize = null;
                strPageOrientation = null;
                strpLeftMargin = null;
                strRightMargin = null;
                strTopMargin = null;
                strBottomMargin = null;
            }
            return strConversionFormat;
        }


        /// <summary>
        /// Function to delete a file.
        /// </summary>
        /// <param name="FilePath">File path.</param>
        /// <returns>Returns True if file sucesssfully deleted else returns False.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool DeleteFile(string FilePath)
        {
            bool boolRetVal = false;
            try
            {
                // Returns true when the file was deleted, does not exist, or the path is empty;
                // false only when deletion throws, for example because the file is locked or
                // access is denied.
                if (!string.IsNullOrEmpty(FilePath))
                {
                    if (System.IO.File.Exists(FilePath))
                    {
                        System.IO.File.Delete(FilePath);
                        boolRetVal = true;
                    }
                    else
                        boolRetVal = true;
                }
                else
                    boolRetVal = true;
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error("Methods->DeleteFile :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace ::" + exp.StackTrace);
            }
            finally
            {
                FilePath = null;
            }
            return boolRetVal;
        }

        /// <summary>
        /// Gets the value of a specified field of a specified object type.
        /// </summary>
        /// <param name="objectToCheck">Object to search for the specified property,specified as a string.</param>
        /// <param name="PropertyName">Property name to search.</param>
        /// <returns>Value of the specified property.</returns>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object
            GetFieldValue(object objectToCheck, string PropertyName)
        {
            object retObject = null;
            try
            {
                // Reads a public property by name through reflection, not a field. An unknown name
                // returns null, as do a null object and a getter that throws, since those
                // exceptions are caught.
                Type attTmpType = objectToCheck.GetType();

                if (attTmpType.GetProperty(PropertyName) != null)
                {
                    retObject = attTmpType.GetProperty(
                        PropertyName).GetValue(objectToCheck, null);
                }
            }
            catch (Exception exp)
            {
                MessageClass.ObjLogger.Error(
                    "Methods->GetFieldValue :: ", exp);
                MessageClass.ObjLogger.Error(
                    "StackTrace ::" + exp.StackTrace);
            }
            return retObject;
        }

        /// <summary>
        /// Plain holder for a property's name, display label and visibility; ShowInPDF starts true,
        /// so a property is shown unless switched off.
        /// </summary>
        internal class PropertyDetails
        {
            public string Name;
            public string DisplayName;
            public bool ShowInPDF = true;
        }
    }
}
