using System;
using log4net;
using Forensic.FileCommon;
using System.Runtime.CompilerServices;

namespace PDFWriter
{
    /// <summary>
    /// Static holder of option strings, folder names, XML attribute names and error texts shared by
    /// the writer, plus a path-shortening helper. Every field is a mutable static, so a change made
    /// at run time is seen by every caller.
    /// </summary>
    internal static class MessageClass
    {
        #region FIELDS

        //Command for pagination
        internal static string PageOption = " -ps A4 -po Landscape";
        //EXPORT EMAIL OPTIONS
        internal static string CommonOption = " -sender -rcpt -cc -date -attach  -images - msg";
        //For rfcheaders
        internal static string Rfcheader = " -rfcheaders";
        //FOOTER
        internal static string HeaderFooteroff = " -Head:off -Foot:off";
        //Details of creator
        internal static string[] UpdateInfo = { "InfoKey: Creator\r\nInfoValue: SelriVel Technology", "InfoKey: Producer\r\nInfoValue: SelriVel Technology", "InfoKey: Author\r\nInfoValue: SelriVel Technology" };

        //REGISTERED VERSION INFORMATION
        internal static string RegName = "Alex Example";
        internal static string RegKey = "YOUR-REGISTRATION-KEY";

        //LOGGER
        internal static ILog ObjLogger = log4net.LogManager.GetLogger("");
        //Export Format
        //Export Options string
        internal static string HTMLString = " -c HTML" + CommonOption + Rfcheader + PageOption;
        /// <summary>
        /// Static initializers run in textual order, so these concatenations need CommonOption,
        /// Rfcheader and PageOption declared above them. Moved below, those parts would be null and
        /// drop out as empty text. HTMLString adds the RFC header and page layout switches;
        /// OptionString adds neither.
        /// </summary>
        internal static string OptionString = " -c PDF" + CommonOption;
        //Css format
        internal static string CSSString = @"body {
  font-family: Calibri, Sans-serif;
}
hr {
  
}
#header_table, #image_table {

}
#empty_cell {

}
#from_row, #header_row_odd {
  
}
#to_row, #header_row_even {

}
#cc_row {

}
#bcc_row {

}
#date_row {

}
#subject_row {

}
#attach_row {

}
#from_caption, #to_caption, #cc_caption, #bcc_caption, #date_caption, #subject_caption, #attach_caption {

}
#from_text, #to_text, #cc_text, #bcc_text, #date_text, #subject_text, #attach_text {

}
#msg_body {

}
#attach_table {

}";
        /// <summary>
        /// This variable will store the path of the file which was failed for converrsion .
        /// </summary>
        internal static string IssueFilePath = null;

        /// <summary>
        /// The folder name under which temporarily generated folders (eg. RTF, HTML) will be stored.
        /// </summary>
        internal static string IssueFileFolderName = "Acquire";

        /// <summary>
        /// The folder name under which html temp files will be stored.
        /// </summary>
        internal static string TempHtmlFolderName = "HtmlFiles";

        /// <summary>
        /// The folder name under which eml temp files will be stored.
        /// </summary>
        internal static string TempEmlFolderName = "PrinoVexEmlFiles";

        /// <summary>
        /// The folder name under which task temp files will be stored.
        /// </summary>
        internal static string TempTaskFolderName = "PrinoVexTaskFiles";

        /// <summary>
        /// Maximum length of a file path.
        /// </summary>
        internal static int LongFilePathLimit = 242;

        /// <summary>
        /// Xml file name having the properties of Scalendar to be exported to PDF
        /// </summary>
        internal static string CalendarPropertiesXmlFileName = "CalendarProperties.xml";

        /// <summary>
        /// Xml file name having the properties of contact to be exported to PDF
        /// </summary>
        internal static string ContactPropertiesXmlFileName = "ContactProperties.xml";

        /// <summary>
        /// Xml file name having the properties of task to be exported to PDF
        /// </summary>
        internal static string TaskPropertiesXmlFileName = "TaskProperties.xml";

        /// <summary>
        /// Xml file name having the properties of journal to be exported to PDF
        /// </summary>
        internal static string JournalPropertiesXmlFileName = "JournalProperties.xml";

        /// <summary>
        /// Xml file name having the properties of Stickynote to be exported to PDF
        /// </summary>
        internal static string StickyNotePropertiesXmlFileName = "StickyNoteProperties.xml";


        /// <summary>
        /// Attribute and element names for the properties XML files listed above.
        /// </summary>
        internal static string Attribute_Name = "Name";
        internal static string Attribute_DisplayName = "DisplayName";
        internal static string Attribute_ShowInPDF = "ShowInPDF";
        internal static string Attribute_Value = "Value";
        internal static string TAG_PROPERTY = "Property";

        internal static string OtherPropertiesXmlFileName = "OtherProperties.xml";
        /// <summary>
        /// Appended to the destination name without extension when RecordToPdfConverter builds the
        /// output path.
        /// </summary>
        internal static string FileExtension = ".pdf";
        internal static string ValueNotSet = "NA";

        internal static string ErrMsg_HtmlFormat_Is_Null = "Html format is null.";
        internal static string ErrMsg_DestinationFolderPath_Is_Null = "DestinationFolderPath is null.";
        internal static string ErrMsg_DestFileName_Is_Null = "DestinationFileName is null.";
        internal static string ErrMsg_AppointmentObj_Is_Null = "AppointmentItem object is null.";
        internal static string ErrMsg_TempStoragePath_Is_Null = "Tempstorage path is null.";
        internal static string ErrMsg_ContactItemObj_Is_Null = "ContactItem object is null.";
        internal static string ErrMsg_GenericMsgClassObj_Is_Null = "Generic msg class object is null.";
        internal static string ErrMsg_UnableToSaveHtmlFormat_To_File = "Unable to save html format to file";
        internal static string ErrMsg_UnableToCreateHtmlFolder = "Unable to create html folder.";
        internal static string ErrMsg_UnableToCreateEmlFolder = "Unable to create eml folder.";
        internal static string ErrMsg_UnableToCreateEmlFile = "Unable to create eml file.";
        internal static string ErrMsg_UnableToFindHtmlFile = "Unable to find html file";
        internal static string ErrMsg_UnableToExportFile = "Unable to export file";
        internal static string ErrMsg_SourceFileDoesNotExists = "Source file does not exists";
        internal static string ErrMsg_ImageFileDoesNotExists = "Image file does not exists";
        internal static string ErrMsg_DestinationFileDoesNotExists = "Destination file does not exists";
        internal static string ErrMsg_CalendarToPDFObject_Is_Null = "Calendar to odf object is null.";
        internal static string ErrMsg_ContactToPDFObject_Is_Null = "Contact to pdf object is null.";
        internal static string ErrMsg_TaskToPDFObject_Is_Null = "Task to pdf object is null.";
        internal static string ErrMSG_JournalToPDFObject_Is_Null = "Journal to pdf object is null.";
        internal static string ErrMSG_StickyNoteToPDFObject_Is_Null = "Sticky note to pdf object is null.";
        internal static string ErrMsg_UnableToFindXMLFile = "Unable to find xml file";
        internal static string ErrMsg_FilePath_Is_Long = "FilePath is long. ShortFolderPath not specified.";
        internal static string ErrMsg_MailToPDFObject_Is_Null = "Mail to pdf object is null.";

        internal static string ErrMsg_FoderObject_Is_Null = "Folder object is null.";
        internal static string ErrMsg_FolderPath_Is_Null = "Folder path is null.";
        internal static string ErrMsg_FolderCreation_Failed = "Error while creating folder";
        #endregion

        #region Methods

        /// <summary>
        /// Method to compress file path length , if it exceeds 255
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <param name="p_strFileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CompressFileNameLength(string p_strFilePath, string p_strFileName)
        {
            string strFilePath = null;
            string strExtension = null;
            try
            {
                // Joined with a single backslash. A folder that already ends in a backslash gives
                // a doubled separator, and that extra character counts toward the 255 limit.
                strFilePath = p_strFilePath + @"\" + p_strFileName;
                // Only paths longer than 255 characters are shortened; a path of exactly 255 is
                // returned unchanged.
                if (strFilePath.Length > 255)
                {
                    // The extension starts at the last dot of the name. A name with no dot gets no
                    // extension appended after the cut.
                    int intDotIndex = p_strFileName.LastIndexOf(".");
                    strExtension = intDotIndex >= 0 ? p_strFileName.Substring(intDotIndex) : string.Empty;
                    // Keeps at least 250 characters, or the folder, the backslash and one name
                    // character when the folder is longer. Example: a 200-character folder and a
                    // 70-character name ending in ".docx" give 271 characters, which are cut to
                    // 250 and then given ".docx" back, making 255. An extension longer than five
                    // characters, or a folder longer than 248 characters, leaves the result above
                    // 255.
                    strFilePath = strFilePath.Substring(0, Math.Max(250, p_strFilePath.Length + 2));
                    strFilePath += strExtension;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. The caller gets the path built so far, which
                // may be the untruncated one.
                MessageClass.ObjLogger.Error("MessageClass-> CompressFileNameLength():: Message: " + ex.Message);
                MessageClass.ObjLogger.Error("MessageClass-> CompressFileNameLength():: StackTrace: " + ex.StackTrace);
            }
            return strFilePath;
        }

        #endregion
    }
}
