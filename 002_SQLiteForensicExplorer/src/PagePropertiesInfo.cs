/*
 * Exposes a page's size, number, start offset and end offset as four string properties under one
 * category, described by the System.ComponentModel attributes that a property grid reads for
 * labels, grouping and editability. Each property simply stores and returns its backing field, so
 * the caller formats the text.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;



class PagePropertiesInfo
{
    #region Variables
    private string m_iPageSize;
    private string m_iPageNo;
    private string m_iPageStartOffset;
    private string m_iPageEndOffset;
    #endregion

    #region Propertries
    /// <summary>
    /// ReadOnly(true) only stops editing in a grid; code can still assign through the setter. The
    /// fields hold text, so numbers must be converted to strings before they are assigned.
    /// </summary>
    [Category("Page Properties")]
    [DisplayName("Page Size")]
    [ReadOnly(true)]
    [Description("")]
    public string PAGE_SIZE
    {
        get { return m_iPageSize; }
        set { m_iPageSize = value; }
    }

    [Category("Page Properties")]
    [DisplayName("Page No")]
    [ReadOnly(true)]
    [Description("")]
    public string PAGE_N0
    {
        get { return m_iPageNo; }
        set { m_iPageNo = value; }
    }

    [Category("Page Properties")]
    [DisplayName("Page StartOffset")]
    [ReadOnly(true)]
    [Description("")]
    public string PAGE_STARTOFFEST
    {
        get { return m_iPageStartOffset; }
        set { m_iPageStartOffset = value; }
    }

    [Category("Page Properties")]
    [DisplayName("Page EndOffset")]
    [ReadOnly(true)]
    [Description("")]
    public string PAGE_ENDOFFSET
    {
        get { return m_iPageEndOffset; }
        set { m_iPageEndOffset = value; }
    }
    #endregion
}
