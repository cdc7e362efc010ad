namespace FileTypeIdentifier
{
    /// <summary>
    /// Tells the file type of data (for example a BLOB) from the magic number at its start.
    /// </summary>
    public class FileMarkerIdentifier
    {
        private static readonly (int Offset, byte[] Marker, string Extension)[] m_arrMarkers =
        {
            (0, new byte[] { 0xFF, 0xD8, 0xFF }, "jpg"),
            (0, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, "png"),
            (0, new byte[] { 0x47, 0x49, 0x46, 0x38 }, "gif"),                   // GIF8
            (0, new byte[] { 0x42, 0x4D }, "bmp"),                               // BM
            (0, new byte[] { 0x49, 0x49, 0x2A, 0x00 }, "tif"),
            (0, new byte[] { 0x4D, 0x4D, 0x00, 0x2A }, "tif"),
            (0, new byte[] { 0x00, 0x00, 0x01, 0x00 }, "ico"),
            (8, new byte[] { 0x57, 0x45, 0x42, 0x50 }, "webp"),                  // RIFF....WEBP
            (0, new byte[] { 0x25, 0x50, 0x44, 0x46 }, "pdf"),                   // %PDF
            (0, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, "doc"),
            (0, new byte[] { 0x7B, 0x5C, 0x72, 0x74, 0x66 }, "rtf"),             // {\rtf
            (0, new byte[] { 0x50, 0x4B, 0x03, 0x04 }, "zip"),                   // PK
            (0, new byte[] { 0x52, 0x61, 0x72, 0x21, 0x1A, 0x07 }, "rar"),       // Rar!
            (0, new byte[] { 0x37, 0x7A, 0xBC, 0xAF, 0x27, 0x1C }, "7z"),
            (0, new byte[] { 0x1F, 0x8B }, "gz"),
            (0, new byte[] { 0x42, 0x5A, 0x68 }, "bz2")                          // BZh
        };

        /// <summary>
        /// The file extension (without dot) of the data, "bin" when no known marker starts it.
        /// </summary>
        public string GetFileType(byte[] p_arrData)
        {
            foreach ((int Offset, byte[] Marker, string Extension) objMarker in m_arrMarkers)
            {
                bool IsMatch = p_arrData.Length >= objMarker.Offset + objMarker.Marker.Length;
                for (int iIndex = 0; IsMatch && iIndex < objMarker.Marker.Length; iIndex++)
                {
                    IsMatch = p_arrData[objMarker.Offset + iIndex] == objMarker.Marker[iIndex];
                }
                if (IsMatch)
                {
                    return objMarker.Extension;
                }
            }
            return "bin";
        }
    }
}
