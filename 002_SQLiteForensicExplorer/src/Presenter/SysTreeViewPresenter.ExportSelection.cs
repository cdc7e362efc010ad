using System.Runtime.CompilerServices;

namespace SQLiteForensicExplorer.Presenter
{
    public partial class SysTreeViewPresenter
    {
        /// <summary>
        /// Selected views for export. The tree holds no view nodes (a file node has only "Tables",
        /// "Journal" and "Deleted Records"), so there is nothing to add to the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_onGetSelectedViewsFromTree()
        {
        }

        /// <summary>
        /// Selected triggers for export. The tree holds no trigger nodes, so there is nothing to add to the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objManager_onGetSelectedTriggerFromTree()
        {
        }
    }
}
