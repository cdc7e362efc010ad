/*
 * Base class for PDF writers: it declares the IFileWriter operations as abstract members for
 * subclasses and supplies four events (success, failure, file-name change, drive full) with
 * thread-safe add/remove and public Raise methods that a subclass or caller fires. A
 * disk-full-continue flag is exposed both as a public field and as a property over that same
 * field. The class holds no other state, and the order of calls such as Initialize, AddItem and
 * Commit is left to each subclass.
 */
using System;
using Forensic.FileCommon;
using Forensic.IFileWriter;
using PDFWriter;

namespace PDFWriter
{
    public abstract class PDFWriter : IFileWriter
    {

        #region Fields

        /// <summary>
        /// Boolean variable depending upon the disk full implementation
        /// </summary>
        public bool m_blDiskFullContinue;

        /// <summary>
        /// Export success event
        /// </summary>
        private ExportSuccess onExportSuccess = null;

        /// <summary>
        /// Export failure event
        /// </summary>
        private ExportFailure onExportFailure = null;

        /// <summary>
        /// Export file name changed event
        /// </summary>
        private ExportFileNameChanged m_onExportFileNameChanged = null;

        /// <summary>
        /// Export drive full event
        /// </summary>
        private ExportDriveFull onExportDriveFull = null;

        #endregion

        #region Properties
        /// <summary>
        /// Call back on Export Success
        /// </summary>
        public event ExportSuccess OnExportSuccess
        {
            // Builds a new combined delegate and installs it only if the field still holds the
            // snapshot just read. If another thread changed the field meanwhile, CompareExchange
            // returns that newer value, the loop retries with it, and no concurrent subscription
            // is lost.
            add
            {
                ExportSuccess exportSuccess = this.onExportSuccess;
                ExportSuccess exports;
                do
                {
                    exports = exportSuccess;
                    ExportSuccess exportSuccess1 = (ExportSuccess)Delegate.Combine(exports, value);
                    exportSuccess = System.Threading.Interlocked.CompareExchange<ExportSuccess>(ref this.onExportSuccess, exportSuccess1, exports);
                }
                while ((object)exportSuccess != (object)exports);
            }
            // Same retry loop using Delegate.Remove. Removing a handler that is not subscribed
            // gives back the same list, so the exchange succeeds at once. Removing the last
            // handler leaves the field null, which the Raise methods treat as no subscribers.
            remove
            {
                ExportSuccess exportSuccess = this.onExportSuccess;
                ExportSuccess exports;
                do
                {
                    exports = exportSuccess;
                    ExportSuccess exportSuccess1 = (ExportSuccess)Delegate.Remove(exports, value);
                    exportSuccess = System.Threading.Interlocked.CompareExchange<ExportSuccess>(ref this.onExportSuccess, exportSuccess1, exports);
                }
                while ((object)exportSuccess != (object)exports);
            }
        }

        /// <summary>
        /// Call back on Export Failure
        /// </summary>
        public event ExportFailure OnExportFailure
        {
            // Same lock-free compare-and-swap subscription as OnExportSuccess, over
            // onExportFailure.
            add
            {
                ExportFailure exportFailure = this.onExportFailure;
                ExportFailure exports;
                do
                {
                    exports = exportFailure;
                    ExportFailure exportFailure1 = (ExportFailure)Delegate.Combine(exports, value);
                    exportFailure = System.Threading.Interlocked.CompareExchange<ExportFailure>(ref this.onExportFailure, exportFailure1, exports);
                }
                while ((object)exportFailure != (object)exports);
            }
            // Mirrors the add accessor with Delegate.Remove, retrying until no other thread has
            // changed the field between read and swap.
            remove
            {
                ExportFailure exportFailure = this.onExportFailure;
                ExportFailure exports;
                do
                {
                    exports = exportFailure;
                    ExportFailure exportFailure1 = (ExportFailure)Delegate.Remove(exports, value);
                    exportFailure = System.Threading.Interlocked.CompareExchange<ExportFailure>(ref this.onExportFailure, exportFailure1, exports);
                }
                while ((object)exportFailure != (object)exports);
            }
        }

        /// <summary>
        /// Call back on Export File name changed
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged
        {
            // Same compare-and-swap loop, over the m_onExportFileNameChanged field.
            add
            {
                ExportFileNameChanged exportFileNameChanged = this.m_onExportFileNameChanged;
                ExportFileNameChanged exportFileNameChanged1;
                do
                {
                    exportFileNameChanged1 = exportFileNameChanged;
                    ExportFileNameChanged exportFileNameChanged2 = (ExportFileNameChanged)Delegate.Combine(exportFileNameChanged1, value);
                    exportFileNameChanged = System.Threading.Interlocked.CompareExchange(ref this.m_onExportFileNameChanged, exportFileNameChanged2, exportFileNameChanged1);
                }
                while ((object)exportFileNameChanged != (object)exportFileNameChanged1);
            }
            // Retries the removal until CompareExchange confirms the field was unchanged since it
            // was read.
            remove
            {
                ExportFileNameChanged exportFileNameChanged = this.m_onExportFileNameChanged;
                ExportFileNameChanged exportFileNameChanged1;
                do
                {
                    exportFileNameChanged1 = exportFileNameChanged;
                    ExportFileNameChanged exportFileNameChanged2 = (ExportFileNameChanged)Delegate.Remove(exportFileNameChanged1, value);
                    exportFileNameChanged = System.Threading.Interlocked.CompareExchange(ref this.m_onExportFileNameChanged, exportFileNameChanged2, exportFileNameChanged1);
                }
                while ((object)exportFileNameChanged != (object)exportFileNameChanged1);
            }
        }

        /// <summary>
        /// Call back on export on disk full
        /// </summary>
        public event ExportDriveFull OnExportDriveFull
        {
            // Same compare-and-swap loop, over onExportDriveFull.
            add
            {
                ExportDriveFull exportDriveFull = this.onExportDriveFull;
                ExportDriveFull exportDriveFull1;
                do
                {
                    exportDriveFull1 = exportDriveFull;
                    ExportDriveFull exportDriveFull2 = (ExportDriveFull)Delegate.Combine(exportDriveFull1, value);
                    exportDriveFull = System.Threading.Interlocked.CompareExchange<ExportDriveFull>(ref this.onExportDriveFull, exportDriveFull2, exportDriveFull1);
                }
                while ((object)exportDriveFull != (object)exportDriveFull1);
            }
            // Removal with the same retry rule; an empty result leaves the field null.
            remove
            {
                ExportDriveFull exportDriveFull = this.onExportDriveFull;
                ExportDriveFull exportDriveFull1;
                do
                {
                    exportDriveFull1 = exportDriveFull;
                    ExportDriveFull exportDriveFull2 = (ExportDriveFull)Delegate.Remove(exportDriveFull1, value);
                    exportDriveFull = System.Threading.Interlocked.CompareExchange(ref this.onExportDriveFull, exportDriveFull2, exportDriveFull1);
                }
                while ((object)exportDriveFull != (object)exportDriveFull1);
            }
        }

        /// <summary>
        /// To register function to support or not support continue on disk full
        /// </summary>
        public bool DiskFullContinue
        {
            // Writes the public m_blDiskFullContinue field, so a value set through the property or
            // the field is seen through the other.
            set
            {
                this.m_blDiskFullContinue = value;
            }
            get
            {
                return this.m_blDiskFullContinue;
            }
        }

        #endregion

        #region Methods

        #region IFileWriter Members

        /// <summary>
        /// Subclasses supply the writer behaviour; this base keeps no state for these operations.
        /// </summary>
        public abstract void Initialize(InitializeParams p_objInitializeParams);
        public abstract bool AddItemList(AddItemParams[] p_objParams);
        public abstract bool AddItem(AddItemParams p_objParams);
        public abstract System.Guid GetWriterID();
        public abstract bool Commit(string p_strFilePath);
        public abstract void Release();

        #endregion

        #region Events Methods

        /// <summary>
        /// Calls every subscribed handler synchronously, in subscription order, with the item info.
        /// With no subscribers it does nothing, and an exception from a handler reaches the caller
        /// because nothing here catches it.
        /// </summary>
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (this.onExportSuccess != null)
            {
                onExportSuccess(p_Info);
            }
        }

        /// <summary>
        /// Same pattern for failures: handlers run in order on the calling thread, and none run if
        /// the list is empty.
        /// </summary>
        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (this.onExportFailure != null)
            {
                onExportFailure(p_Info);
            }
        }

        /// <summary>
        /// The drive-full delegate takes no arguments, so handlers learn only that the event
        /// happened.
        /// </summary>
        public void RaiseOnExportDriveFull()
        {
            if (this.onExportDriveFull != null)
            {
                onExportDriveFull();
            }
        }

        /// <summary>
        /// Passes the export file info to each handler that subscribed to the file-name-changed
        /// event.
        /// </summary>
        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            if (this.m_onExportFileNameChanged != null)
            {
                m_onExportFileNameChanged(p_objEptFileInfo);
            }
        }

        #endregion

        #endregion
    }
}
