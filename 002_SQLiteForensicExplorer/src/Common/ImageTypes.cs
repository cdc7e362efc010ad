/*
 * Groups upper-case file-type tags for images and documents as string constants. Each value equals
 * its name, and TIF and TIFF are separate entries.
 */
namespace SQLiteForensicExplorer.Common
{
    public class ImageTypes
    {
        #region " Public Constants "
        public const string BMP = "BMP";
        public const string GIF = "GIF";
        public const string JPG = "JPG";
        public const string PDF = "PDF";
        public const string PNG = "PNG";
        public const string PPT = "PPT";
        public const string RTF = "RTF";
        public const string TIF = "TIF";
        public const string XLS = "XLS";
        public const string TIFF = "TIFF";
        #endregion
    }
}
