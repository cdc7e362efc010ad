/*
 * Keeps resource key names as static strings equal to their field names, except APP_LANGUAGE,
 * which holds the culture name en-US.
 */
namespace SQLiteForensicExplorer.Common
{
    class ResourceMapper
    {
        internal static string FORM_DISPLAY_NAME = "FORM_DISPLAY_NAME";
        internal static string FORM_TEXT = "FORM_TEXT";
        
        internal static string APP_LANGUAGE = "en-US";
        
        /// <summary>
        /// These keys belong to the scan progress view and are named for its title, tables,
        /// triggers, views and stopping.
        /// </summary>
        internal static string SCANPROGRESSVIEW_TITLE = "SCANPROGRESSVIEW_TITLE";                
        internal static string SCANPROGRESSVIEW_TABLES = "SCANPROGRESSVIEW_TABLES";                
        internal static string SCANPROGRESSVIEW_TRIGGERS = "SCANPROGRESSVIEW_TRIGGERS";                
        internal static string SCANPROGRESSVIEW_VIEWS = "SCANPROGRESSVIEW_VIEWS";                                
        internal static string STOP_SCANPROGRESS = "STOP_SCANPROGRESS";
    }
}
