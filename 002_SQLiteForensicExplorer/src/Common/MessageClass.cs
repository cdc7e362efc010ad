/*
 * Gathers application-wide settings and fixed names. The static fields read appSettings keys from
 * the application configuration when the class is first used, and the constants name the database
 * files, folders and labels.
 */
using System.Configuration;
using LocalLibrary;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.Common
{
    public class MessageClass
    {
        #region Members initialization

        /// <summary>
        /// A key that is missing from the configuration leaves its field null.
        /// </summary>
        public static string StorageMode = ConfigurationSettings.AppSettings["StorageMode"];
        public static string AboutUs = ConfigurationSettings.AppSettings["AboutUs"];
        public static string HelpUrl = ConfigurationSettings.AppSettings["HelpUrl"];
        public static string BuyUrl = ConfigurationSettings.AppSettings["BuyOnline"];
        public static string FileProtectionKey = ConfigurationSettings.AppSettings["FileProtectionKey"];
        public const string GlobalDBFileName = "glb.db";        
        public const string CaseDBFileName = "CM.db";
        /// <summary>
        /// Starts as null, and nothing in this class assigns it.
        /// </summary>
        public static ClassResourceManager f_ClassResourceManager = null;
        public const string TempFolder = "Temp";
        public const string PreViewTempFiles = "PreViewTemp";       
     
        public const string PRODUCTNAME = "SQLITE";
        public const string MEDIA = "Media Files";
        public const string DELETED = "Deleted";
        public const string ACTIVE = "Active";
        #endregion
    }
}
