/*
 * Builds the CSV writer for a caller by constructing a CSVManager from the CSVSettings in the
 * creation parameters. Any exception during construction, such as from null settings, is logged
 * with its stack trace and the method returns null, so callers must check the result.
 */
using Forensic.FileCommon;
using Forensic.IFileWriter;
using System;

namespace CSVFileWriter
{
    internal class CSVFileWriterFactory : IFileWriterFactory
    {
        public override IFileWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            string CallName = "CreateInstance";

            CSVFileWriter objCSVWriter = null;
            try
            {
                objCSVWriter = new CSVManager(p_objCreateParam.CSVSettings);
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("CSVFileWriterFactory->" + CallName + " :: " + exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            finally
            {
                p_objCreateParam = null;
            }
            return objCSVWriter;
        }
    }
}
