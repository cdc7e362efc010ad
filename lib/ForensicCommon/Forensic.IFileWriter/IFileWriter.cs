/*
 * Contract between the host and an export writer plug-in: a writer comes from a subclass of
 * IFileWriterFactory and exposes initialize, add (one item or an array), commit to a file path and
 * release steps. Results come back through events: one for each item exported or failed, carrying
 * an ItemInfo, one for an export file that was renamed, and one for a full disk.
 */
using System;
using Forensic.FileCommon;

namespace Forensic.IFileWriter
{
    public delegate void ExportSuccess(ItemInfo p_Info);
    public delegate void ExportFailure(ItemInfo p_Info);
    public delegate void ExportFileNameChanged(ExportFileInfo p_objExportFileInfo);
    public delegate void ExportDriveFull();

    /// <summary>
    /// An export writer plug-in (CSV, PDF).
    /// </summary>
    public interface IFileWriter
    {
        event ExportSuccess OnExportSuccess;
        event ExportFailure OnExportFailure;
        event ExportFileNameChanged onExportFileNameChanged;
        event ExportDriveFull OnExportDriveFull;
        /// <summary>
        /// Paired with OnExportDriveFull; the interface alone does not say how a writer acts on
        /// this value.
        /// </summary>
        bool DiskFullContinue { get; set; }
        void Initialize(InitializeParams p_objInitializeParams);
        bool AddItemList(AddItemParams[] p_objParams);
        bool AddItem(AddItemParams p_objParams);
        Guid GetWriterID();
        bool Commit(string p_strFilePath);
        void Release();
    }

    /// <summary>
    /// The class of a writer plug-in that the host finds by name and creates.
    /// </summary>
    public abstract class IFileWriterFactory
    {
        public abstract IFileWriter CreateInstance(CreateWriterParams p_objCreateParam);
    }

    public class ItemInfo
    {
        public string ErrorMsg;
        public string SavedFilePath;
        public string EmlPath;
        public string ReaderID;
    }

    public class ExportFileInfo
    {
        public string OriginalFileName;
        public string ChangedFileName;
    }
}
