using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FileTypeIdentifier;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Shows the value of a clicked cell as text and hex, and as a picture when the value is an image.
    /// </summary>
    public partial class SysPreview : Form
    {
        #region Variables
        /// <summary>
        /// View Data Transfer object
        /// </summary>
        ViewDTO m_objViewDTO;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_objViewDTO">view data transfer object</param>
        public SysPreview(ViewDTO p_objViewDTO)
        {
            InitializeComponent();
            m_objViewDTO = p_objViewDTO;
        }
        #endregion

        #region Methods
        /// <summary>
        /// show the bytes of the column: as text, and as a picture when they hold an image.
        /// The hex tab is filled by the caller through HexViewerOfClmn.
        /// </summary>
        /// <param name="p_arrData">bytes of the column</param>
        public void SetColumnData(byte[] p_arrData)
        {
            try
            {
                txtPreview.Text = Encoding.UTF8.GetString(p_arrData).Replace('\0', '.');

                m_objViewDTO.m_objSysPreviewDTO.m_strFileExtension = new FileMarkerIdentifier().GetFileType(p_arrData);
                switch (m_objViewDTO.m_objSysPreviewDTO.m_strFileExtension.ToUpper())
                {
                    case ImageTypes.BMP:
                    case ImageTypes.GIF:
                    case ImageTypes.JPG:
                    case ImageTypes.PNG:
                    case ImageTypes.TIF:
                        pbImage.Image = Image.FromStream(new MemoryStream(p_arrData));
                        ImageTabItem.Visible = true;
                        tabControl.SelectedTab = ImageTabItem;
                        break;
                    default:
                        tabControl.SelectedTab = PreviewTabItem;
                        break;
                }
                SetSelectedTab();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysPreview", "SetColumnData", ex);
            }
        }

        /// <summary>
        /// keep in the view DTO which tab is selected.
        /// </summary>
        private void SetSelectedTab()
        {
            m_objViewDTO.m_objSysPreviewDTO.IsPreviewTabSelected = tabControl.SelectedTab == PreviewTabItem;
            m_objViewDTO.m_objSysPreviewDTO.IsHexTabSelected = tabControl.SelectedTab == HexTabItem;
            m_objViewDTO.m_objSysPreviewDTO.isImageTabSelected = tabControl.SelectedTab == ImageTabItem;
        }
        #endregion

        #region Events
        private void tabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            try
            {
                SetSelectedTab();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysPreview", "tabControl_SelectedTabChanged", ex);
            }
        }
        #endregion
    }
}
