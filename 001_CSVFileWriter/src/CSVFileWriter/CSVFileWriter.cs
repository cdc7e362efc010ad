/*
 * Defines the abstract base for CSV export writers: it owns four event delegates and a disk-full
 * flag, and leaves item handling and file output to subclasses. Subscribers attach handlers
 * through the events, and a subclass reports each item's outcome by calling the Raise methods,
 * which invoke whatever handlers are attached at that moment. Adding and removing handlers needs
 * no lock, so subscription can happen from several threads while items are being exported.
 */
using Forensic.FileCommon;
using Forensic.IFileWriter;
using log4net;
using log4net.Appender;
using System;
using System.Collections.Generic;
using System.Threading;

namespace CSVFileWriter
{
    /// <summary>
    /// Subclasses such as CSVManager implement the abstract IFileWriter members; the shared parts
    /// here are the event plumbing and the DiskFullContinue flag.
    /// </summary>
    public abstract class CSVFileWriter : IFileWriter
    {
        /// <summary>
        /// Backing delegates for the events below; null means no handler is attached, and each
        /// Raise method checks for that before invoking.
        /// </summary>
        private ExportSuccess OnExportSuccessEvent;
        private ExportFailure OnExportFailureEvent;
        private ExportFileNameChanged onExportFileNameChangedEvent;
        private ExportDriveFull OnExportDriveFullEvent;
        /// <summary>
        /// Backing value for DiskFullContinue; being public, it can also be set directly without
        /// going through the property.
        /// </summary>
        public bool m_blDiskFullContinue;
        public event ExportSuccess OnExportSuccess
        {
            // Subscribe without a lock: read the current delegate, build a combined one, and store
            // it only if the field still holds what was read. If another thread changed it
            // meanwhile, CompareExchange returns the newer value and the loop retries with it, so
            // no concurrent subscription is lost.
            add
            {
                ExportSuccess previous;
                ExportSuccess current = this.OnExportSuccessEvent;
                do
                {
                    previous = current;
                    ExportSuccess updated = (ExportSuccess)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<ExportSuccess>(ref this.OnExportSuccessEvent, updated, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            // Same retry loop as add, using Delegate.Remove; removing a handler that was never
            // added leaves the list unchanged, and removing the last one sets the field back to
            // null.
            remove
            {
                ExportSuccess previous;
                ExportSuccess current = this.OnExportSuccessEvent;
                do
                {
                    previous = current;
                    ExportSuccess updated = (ExportSuccess)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<ExportSuccess>(ref this.OnExportSuccessEvent, updated, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        /// <summary>
        /// Same compare-and-swap add and remove pattern as OnExportSuccess, applied to the failure
        /// delegate.
        /// </summary>
        public event ExportFailure OnExportFailure
        {
            add
            {
                ExportFailure previous;
                ExportFailure current = this.OnExportFailureEvent;
                do
                {
                    previous = current;
                    ExportFailure updated = (ExportFailure)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<ExportFailure>(ref this.OnExportFailureEvent, updated, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                ExportFailure previous;
                ExportFailure current = this.OnExportFailureEvent;
                do
                {
                    previous = current;
                    ExportFailure updated = (ExportFailure)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<ExportFailure>(ref this.OnExportFailureEvent, updated, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        /// <summary>
        /// Same compare-and-swap pattern, applied to the file-name-changed delegate.
        /// </summary>
        public event ExportFileNameChanged onExportFileNameChanged
        {
            add
            {
                ExportFileNameChanged previous;
                ExportFileNameChanged current = this.onExportFileNameChangedEvent;
                do
                {
                    previous = current;
                    ExportFileNameChanged updated = (ExportFileNameChanged)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<ExportFileNameChanged>(ref this.onExportFileNameChangedEvent, updated, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                ExportFileNameChanged previous;
                ExportFileNameChanged current = this.onExportFileNameChangedEvent;
                do
                {
                    previous = current;
                    ExportFileNameChanged updated = (ExportFileNameChanged)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<ExportFileNameChanged>(ref this.onExportFileNameChangedEvent, updated, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        /// <summary>
        /// Same compare-and-swap pattern, applied to the drive-full delegate.
        /// </summary>
        public event ExportDriveFull OnExportDriveFull
        {
            add
            {
                ExportDriveFull previous;
                ExportDriveFull current = this.OnExportDriveFullEvent;
                do
                {
                    previous = current;
                    ExportDriveFull updated = (ExportDriveFull)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<ExportDriveFull>(ref this.OnExportDriveFullEvent, updated, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                ExportDriveFull previous;
                ExportDriveFull current = this.OnExportDriveFullEvent;
                do
                {
                    previous = current;
                    ExportDriveFull updated = (ExportDriveFull)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<ExportDriveFull>(ref this.OnExportDriveFullEvent, updated, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }

        #region IFileWriter Members

        /// <summary>
        /// Invokes every attached success handler in subscription order with the given item info,
        /// and does nothing when none are attached. Handlers run on the caller's thread, and an
        /// exception from one propagates to the caller.
        /// </summary>
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (this.OnExportSuccessEvent != null)
            {
                this.OnExportSuccessEvent(p_Info);
            }
        }

        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (this.OnExportFailureEvent != null)
            {
                this.OnExportFailureEvent(p_Info);
            }
        }

        /// <summary>
        /// Drive-full handlers take no arguments; this is a no-op when none are attached.
        /// </summary>
        public void RaiseOnExportDriveFull()
        {
            if (this.OnExportDriveFullEvent != null)
            {
                this.OnExportDriveFullEvent();
            }
        }

        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            if (this.onExportFileNameChangedEvent != null)
            {
                this.onExportFileNameChangedEvent(p_objEptFileInfo);
            }
        }

        /// <summary>
        /// Exposes m_blDiskFullContinue with no validation or side effects, so a direct write to
        /// the public field shows up here.
        /// </summary>
        public bool DiskFullContinue
        {
            get
            {
                return m_blDiskFullContinue;
            }
            set
            {
                m_blDiskFullContinue = value;
            }
        }

        /// <summary>
        /// CSVManager leaves this empty and takes its settings in its constructor instead.
        /// </summary>
        public abstract void Initialize(InitializeParams p_objInitializeParams);

        //For Adding Multiple items
        public abstract bool AddItemList(AddItemParams[] p_objParams);

        /// <summary>
        /// In CSVManager this returns true once the record is buffered and raises the success
        /// event.
        /// </summary>
        public abstract bool AddItem(AddItemParams p_objParams);

        public abstract Guid GetWriterID();

        //To commit the opened export file
        public abstract bool Commit(string p_strFilePath);

        //To Reset all objects
        public abstract void Release();
        #endregion
    }
}
