/// <summary>
/// Carries a tab name, query text and database file path as one object; all three start as empty
/// strings.
/// </summary>
class ExecuteQueryThreadParams
{
    internal string m_strTabName;
    internal string m_strQueryText;
    internal string m_strDBFilePath;

    public ExecuteQueryThreadParams()
    {
        m_strTabName = string.Empty;
        m_strQueryText = string.Empty;
        m_strDBFilePath = string.Empty;
    }
}
