using System.Text;
using LocalLibrary;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.Presenter
{
    class AboutUsPresenter
    {
        #region Members
        GmailBackup.View.AboutUs m_ObjAboutUs;
        ClassResourceManager m_ObjResourceManager;
        #endregion

        #region Contructors
        internal AboutUsPresenter(GmailBackup.View.AboutUs p_ObjAboutUs)
        {
            m_ObjAboutUs = p_ObjAboutUs;
        }
        #endregion

        #region Methods
        internal void ReadResources()
        {
            m_ObjAboutUs.LblAboutUsText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_LABLEL_ABOUTUS", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LnkLblBlogText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_BLOG_LINK", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LblBlogText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_BLOG_TEXT", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LblCopyRightsText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_COPYRIGHT", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LblFaqsText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_FAQ_TEXT", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LblSupportText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_LABLEL_CONTACT_SUPPORT", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LblTicketText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_LABLEL_SUBMIT_TICKET", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LblWarningContentText = MessageClass.f_ClassResourceManager.GetString("ABOUT_LABEL_WARNING", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LnkLblFaqsText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_FAQ_LINK", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LnklblSupportText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_LABLE_SUPPORT_MAIL_ID", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LnklblTickettext = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_TICKET_LINK", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LnkLblCoreDataText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_COREDATA_LINK", ResourceMapper.APP_LANGUAGE);
            m_ObjAboutUs.LnkLblPrinovexText = MessageClass.f_ClassResourceManager.GetString("ABOUTUS_PRINOVEX_LINK", ResourceMapper.APP_LANGUAGE);
        }
        #endregion//Methods
       
    }
}
