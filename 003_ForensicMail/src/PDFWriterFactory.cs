/*
 * Supplies writers through the factory interface. CreateInstance builds a PDFManager from the path
 * in the creation parameters and returns it as an IFileWriter; if construction throws, the error
 * is logged and the caller gets null.
 */
using System;
using System.Runtime.CompilerServices;
using PDFWriter;

namespace PDFWriter
{
    //Factory class
    public class PDFWriterFactory : Forensic.IFileWriter.IFileWriterFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Forensic.IFileWriter.IFileWriter CreateInstance(Forensic.FileCommon.CreateWriterParams p_objCreateParam)
        {
            string M_STR_METHODNAME = "CreateInstance";
            PDFManager objPDFWriter = null;
            try
            {
                objPDFWriter = new PDFManager(p_objCreateParam.p_strPath);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("PDFWriterFactory->" + M_STR_METHODNAME + " :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                // Clears only this method's copy of the reference; the caller's object is
                // unaffected.
                p_objCreateParam = null;
            }
            return objPDFWriter;
        }
    }
}
