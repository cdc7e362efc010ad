using FileCommon;
using LocalLibrary;
using SQLiteForensicExplorer.Common;
using StorageFramework;

namespace SQLiteForensicExplorer.Presenter
{
    class SysProgressViewPresenter
    {
    }
}
