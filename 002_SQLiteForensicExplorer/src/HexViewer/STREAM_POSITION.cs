namespace HexViewer
{
    /// <summary>
    /// How SysHexViewer.HexViewOfNode reads the offset it is given
    /// </summary>
    public enum STREAM_POSITION
    {
        /// <summary>
        /// offset counted from the start of the file
        /// </summary>
        POSITION_CURRENT
    }
}
