/*
 * Collects records into a single PDF table. Initialize opens the output file, iText Document and
 * PdfWriter and adds a title phrase. Each SaveRecord validates the parameters, builds a
 * destination path and appends the record's properties to a shared two-column table. Commit then
 * marks the table complete, adds it to the document and closes both. Errors are logged and
 * reported as false, and drive-full reports from the Methods helper are forwarded through
 * eDriveFullInfo.
 */
using System;
using System.IO;
using log4net.Config;
using FileItems;
using Forensic.FileCommon;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Runtime.CompilerServices;

namespace PDFWriter
{
    internal class RecordToPdfConverter
    {
        /// <summary>
        /// Starts true and is overwritten with the caller's flag on every SaveRecord call.
        /// </summary>
        public bool m_diskFullInfo;
        public delegate void ExportDriveFullInfo();
        /// <summary>
        /// Raised whenever the Methods helper reports a full drive; objMethods_eDriveFullInfo
        /// relays it.
        /// </summary>
        public event ExportDriveFullInfo eDriveFullInfo;
        private Methods objMethods = null;

        /// <summary>
        /// Document, stream and writer are created by Initialize and closed by Commit, so Commit
        /// depends on a successful Initialize.
        /// </summary>
        private Document m_objDoc = null;
        private FileStream m_Objfs = null;
        PdfWriter m_objPDFWriter = null;
        private PdfPTable m_objPdfPTable = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecordToPdfConverter()
        {
            m_diskFullInfo = true;
            // The table lives from construction to Commit and gathers the rows of every saved
            // record.
            m_objPdfPTable = new PdfPTable(2);
            try
            {
                // Flagged incomplete, which is iText's marker for a table still receiving cells;
                // Commit sets it to true before adding the table.
                m_objPdfPTable.Complete = false;
                // Loads log4net settings from the application configuration on every construction.
                XmlConfigurator.Configure();

                objMethods = new Methods();
                // Subscribes before any record is saved, so drive-full reports raised during
                // saving reach this class.
                objMethods.eDriveFullInfo += new Methods.ExportDriveFullInfo(objMethods_eDriveFullInfo);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("RecordToPdfConverter->RecordToPdfConverter :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objMethods_eDriveFullInfo()
        {
            try
            {
                // Skips the call when no one listens to eDriveFullInfo.
                if (eDriveFullInfo != null)
                {
                    eDriveFullInfo();
                }
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("RecordToPdfConverter->objMethods_eDriveFullInfo :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveRecord(AddItemParams ObjParams, out string SavedFilePath, bool p_diskFullInfo)
        {
            bool blnResult = false;
            m_diskFullInfo = p_diskFullInfo;
            SavedFilePath = null;

            try
            {
                // Any exception escaping the conversion is logged here, and the method returns
                // false.
                blnResult = convertRecordToPDF(ObjParams, out SavedFilePath);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("RecordToPdfConverter->SaveRecord :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                // Clears only the local reference; the caller's parameters object is unaffected.
                ObjParams = null;
            }
            return blnResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool convertRecordToPDF(AddItemParams ObjParams, out string SavedFilePath)
        {
            bool blnResult = false;
            string destFilePath = null;
            SavedFilePath = null;

            try
            {
                // Stops before touching the table when validation fails, so an invalid record adds
                // no rows.
                if (objMethods.ValidateParameters(ObjParams.DestinationFolderPath, ObjParams.DestinationFileNameWithoutExtension, ObjParams.objRecord, ObjParams.TempStorageFolderPath) == false)
                {
                    return blnResult;
                }

                // The cleaned name replaces the one in ObjParams, so both path attempts below use
                // it.
                ObjParams.DestinationFileNameWithoutExtension = objMethods.RemoveInvalidCharsFromFileName(ObjParams.DestinationFileNameWithoutExtension);
                // TrimEnd keeps a single separator, for example folder "C:\Out\" and name "a" give
                // "C:\Out\a.pdf". The false argument marks the first attempt, and true is passed
                // on the retry below.
                destFilePath = objMethods.GetShortFilePathIfExceedsLongPath(ObjParams.ShortFolderPath, (ObjParams.DestinationFolderPath).TrimEnd('\\') + "\\" + ObjParams.DestinationFileNameWithoutExtension + MessageClass.FileExtension, false);
                blnResult = CreatePDF(ObjParams.objRecord, destFilePath, ObjParams.TempStorageFolderPath, out SavedFilePath);

                // Retries only when the first attempt failed, the path counts as long, and a short
                // folder path was supplied.
                if ((blnResult == false) && objMethods.IsLongFilePath(destFilePath) && !string.IsNullOrEmpty(ObjParams.ShortFolderPath))
                {
                    destFilePath = objMethods.GetShortFilePathIfExceedsLongPath(ObjParams.ShortFolderPath, (ObjParams.DestinationFolderPath).TrimEnd('\\') + "\\" + ObjParams.DestinationFileNameWithoutExtension + MessageClass.FileExtension, true);
                    blnResult = CreatePDF(ObjParams.objRecord, destFilePath, ObjParams.TempStorageFolderPath, out SavedFilePath);
                }
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("RecordToPdfConverter->convertRecordToPDF :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                ObjParams = null;
                destFilePath = null;
            }
            return blnResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Commit()
        {
            bool blnResult = false;
            try
            {
                // Throws when Initialize did not create the document; the catch then logs it and
                // Commit returns false.
                m_objPdfPTable.Complete = true;
                m_objDoc.Add(m_objPdfPTable);
                m_objDoc.Close();
                // Closes the writer after the document, once the table has been added.
                m_objPDFWriter.Close();
                blnResult = true;
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("RecordToPdfConverter->Commit :: ", ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }

            return blnResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(InitializeParams p_objInitializeParams)
        {
            string destFilePath = p_objInitializeParams.m_strDestPath;
            try
            {
                // FileMode.Create replaces any existing file, and FileShare.None keeps other
                // processes from opening it while this writer holds it.
                m_Objfs = new FileStream(destFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
                m_objDoc = new Document();
                m_objPDFWriter = PdfWriter.GetInstance(m_objDoc, m_Objfs);                
                // The document must be open before anything is added, so the title phrase follows
                // Open.
                m_objDoc.Open();
                m_objDoc.Add(new Phrase("Acquire SQLite Forensic Explorer", new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.TIMES_ROMAN, 15f, iTextSharp.text.Font.BOLD)));
            }
            catch (Exception ex)
            {
                // Releases the file handle when setup fails partway; later Commit calls then fail
                // and return false.
                if (m_Objfs != null)
                    m_Objfs.Close();
                MessageClass.ObjLogger.Error("RecordToPdfConverter->Initialize :: ", ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CreatePDF(Record objRecord, string DestinationFilePath, string TempStoragePath, out string SavedFilePath)
        {
            bool blnResult = true;
            SavedFilePath = null;

            try
            {
                // Passes the shared table by reference, so rows accumulate across records.
                // SavedFilePath is left null, so SaveRecord's out value is null on every path.
                objMethods.AddPropertyAndVal(objRecord, ref m_objPdfPTable);               
            }
            catch (Exception ex)
            {
                // A throw here makes the caller try the short-path retry when its other conditions
                // hold.
                blnResult = false;
                MessageClass.ObjLogger.Error("RecordToPdfConverter->CreatePDF :: ", ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                objRecord = null;
                DestinationFilePath = null;
                TempStoragePath = null;
            }
            return blnResult;
        }
    }
}
