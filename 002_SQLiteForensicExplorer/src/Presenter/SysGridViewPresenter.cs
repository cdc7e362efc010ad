/*
 * Declares an empty presenter class whose constructor does nothing.
 */
namespace SQLiteForensicExplorer.Presenter
{
    using System.Runtime.CompilerServices;

    internal class SysGridViewPresenter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysGridViewPresenter()
        {
        }
    }
}
