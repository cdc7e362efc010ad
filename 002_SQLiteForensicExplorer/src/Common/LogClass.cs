/*
 * Hands the whole program one shared ExceptionLogger, named "SQLiteForensicExplorer" and created
 * on the first read of Instance; the private constructor keeps LogClass itself from being
 * instantiated.
 */
namespace SQLiteForensicExplorer.Common
{
    public class LogClass
    {

        private static Logger.ExceptionLogger objLogFile = null;

        /// <summary>
        /// Constructor
        /// </summary>
        private LogClass()
        {

        }

        /// <summary>
        /// Static Property
        /// </summary>
        public static Logger.ExceptionLogger Instance
        {
            get
            {
                if (objLogFile == null)
                {
                    objLogFile = new Logger.ExceptionLogger("SQLiteForensicExplorer");
                }
                return objLogFile;
            }
        }
    }
}
