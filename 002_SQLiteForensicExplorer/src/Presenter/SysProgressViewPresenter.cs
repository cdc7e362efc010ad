/*
 * Declares a presenter class with no members for the progress view.
 */
using Forensic.FileCommon;
using LocalLibrary;
using SQLiteForensicExplorer.Common;
using Forensic.StorageFramework;

namespace SQLiteForensicExplorer.Presenter
{
    class SysProgressViewPresenter
    {
    }
}
