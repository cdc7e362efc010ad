using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.Presenter
{
    /// <summary>
    /// Holds the view state of a node
    /// </summary>
    public class StatusInfo
    {
        #region Members
        public ViewDTO.HexViewInfo m_objHexViewDTO;
        public Forensic.FileCommon.DataBaseInfo m_objDataBaseInfo;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public StatusInfo()
        {
            // Created up front so a new instance never has a null hex view info; m_objDataBaseInfo
            // stays null.
            m_objHexViewDTO = new ViewDTO.HexViewInfo();
        }
    }
}
