/*
 * Holds the current selection and the case, file and journal IDs as strings. The constructor sets
 * all six to empty strings.
 */
using HexViewer;
using SQLiteReader;
using Forensic.FileCommon;
using FileItems;
using SQLiteForensicExplorer.Common;
using CaseManager;
using Logger;

namespace SQLiteForensicExplorer.Common
{
    public class Common
    {
        //Members
        internal string SelectedObjectName;
        internal string SelectedObjectType;
        internal string ObjectID;
        internal string CurrentCaseID;
        internal string CurrentFileID;
        internal string JournalFileID;

        //Constructor
        public Common()
        {
            // Empty rather than the default null, so string checks and comparisons work before any
            // selection is made.
            SelectedObjectName = string.Empty;
            SelectedObjectType = string.Empty;
            ObjectID = string.Empty;
            CurrentCaseID = string.Empty;
            CurrentFileID = string.Empty;
            JournalFileID = string.Empty;
        }
    }
 
}
