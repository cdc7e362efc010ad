/*
 * Carries a single node type field, which keeps the enum's default until assigned.
 */
using static SQLiteForensicExplorer.Common.Enumerators;

namespace SQLiteForensicExplorer
{
    public class PageNextInfo
    {
        public PageNextInfo()
        {
        }

        internal NodeTypes SelectedNodeType;
    }
}
