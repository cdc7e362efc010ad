/*
 * Declares an internal class with no members in the PDFWriter namespace.
 */
using log4net;
using log4net.Config;
using System.Windows.Forms;
using FileItems;
using Forensic.FileCommon;
using System.Runtime.CompilerServices;

namespace PDFWriter
{
    internal class ConvertToPDF
    {
    }
}
