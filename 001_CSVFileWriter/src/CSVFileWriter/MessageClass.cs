/*
 * Holds the single log4net logger that the factory and CSVManager use for error logging, created
 * once when MessageClass is first used.
 */
using log4net;
using log4net.Appender;
using Forensic.FileCommon;
using Forensic.IFileWriter;

namespace CSVFileWriter
{
    class MessageClass
    {
        /// <summary>
        /// member variables
        /// </summary>
        static internal log4net.ILog ObjLogger;

        static MessageClass()
        {
            ObjLogger = log4net.LogManager.GetLogger("");
        }

    }
}
