/*
 * Groups upper-case audio and video file-type tags as string constants. Each value equals its name
 * except m_3gp, which holds 3GP because a name cannot start with a digit.
 */
namespace SQLiteForensicExplorer.Common
{
    public class MediaTypes
    {
        #region " Public Constants "
        public const string WMV = "WMV";
        public const string AVI = "AVI";
        public const string FLV = "FLV";
        public const string M4A = "M4A";
        public const string M4V = "M4V";
        public const string MOV = "MOV";
        public const string MP3 = "MP3";
        public const string MP4 = "MP4";
        public const string WAV = "WAV";
        public const string m_3gp = "3GP";	
        #endregion
    }
}
