#region Using Directives
using System.IO;
using System.Reflection;
#endregion

namespace SQLiteForensicExplorer.Common
{
    /// <summary>
    /// Where the plug-in lists stand (beside the program) and the names of their elements and attributes.
    /// </summary>
    public static class Constants
    {
        #region Plug-in Lists
        public static readonly string ReaderXMLFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ReaderList.xml");
        public static readonly string WriterXmlFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WriterList.xml");
        public const string ReaderXMLTagName = "Reader";
        public const string WriterXMLTagName = "Writer";
        #endregion

        /// <summary>
        /// Attributes of a reader or writer element.
        /// </summary>
        public static class RdrWriXMlAttributes
        {
            public const string Name = "Name";
            public const string Dll = "Dll";
            public const string ClassName = "ClassName";
        }
    }
}
