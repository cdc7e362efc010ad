using System;
using System.IO;

namespace Logger
{
    /// <summary>
    /// Appends errors and debug lines to "application name.log" beside the program.
    /// </summary>
    public class ExceptionLogger
    {
        private readonly object m_objLock = new object();
        private string m_strLogFilePath;

        public ExceptionLogger(string p_strApplicationName)
        {
            m_strLogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_strApplicationName + ".log");
        }

        public void LogError(string p_strClassName, string p_strMethodName, Exception p_objException)
        {
            WriteLine("ERROR", p_strClassName + "." + p_strMethodName + ": " + p_objException);
        }

        public void LogError(string p_strClassName, string p_strMethodName, string p_strMessage)
        {
            WriteLine("ERROR", p_strClassName + "." + p_strMethodName + ": " + p_strMessage);
        }

        public void LogDebug(string p_strMessage)
        {
            WriteLine("DEBUG", p_strMessage);
        }

        private void WriteLine(string p_strLevel, string p_strText)
        {
            try
            {
                lock (m_objLock)
                {
                    File.AppendAllText(m_strLogFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + p_strLevel + " " + p_strText + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // The log is called from catch blocks: a log that cannot be written must not raise again.
            }
        }
    }
}
