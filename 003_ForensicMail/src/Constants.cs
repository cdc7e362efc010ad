/*
 * Declares an empty internal class in the PDFWriter namespace.
 */
using System.Runtime.CompilerServices;

namespace PDFWriter
{
    internal class Constants
    {
    }
}
