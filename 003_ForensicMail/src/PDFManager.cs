/*
 * Exposes a record-to-PDF converter through the writer interface of its base class. The
 * folder-path constructor builds a Methods helper and a RecordToPdfConverter, forwards their
 * drive-full and file-name-changed events to the base class's raise methods, and gives the
 * instance a new GUID. Initialize and Commit pass straight through to the converter. AddItem and
 * AddItemList send each item through the private Add, which saves the record and fills an
 * ItemInfo, then raise one export-success or export-failure event per item. Errors are logged, not
 * thrown.
 */
using System;
using System.Collections;
using System.Diagnostics;
using log4net;
using System.Runtime.InteropServices;
using Forensic.IFileWriter;

namespace PDFWriter
{
    internal class PDFManager : PDFWriter
    {
        #region Constructor/Destructor

        /// <summary>
        /// Leaves both helpers null and the GUID empty, so Initialize and Commit only log an
        /// exception, Commit returns false, and every added item raises a failure event.
        /// </summary>
        public PDFManager()
        { }

        public PDFManager(string DestinationFolderPath)
            : base()
        {
            try
            {
                // Loads log4net settings from XML configuration before any logging is done for
                // this instance.
                log4net.Config.XmlConfigurator.Configure();
              
                this.m_DestinationFolderPath = DestinationFolderPath;

                m_objMethods = new Methods();
                m_objMethods.eDriveFullInfo += new Methods.ExportDriveFullInfo(m_objMethods_eDriveFullInfo);

                m_objMethods.onExportFileNameChanged += new Methods.ExportFileNameChanged(m_objMethods_onExportFileNameChanged);

                m_ObjRecordToPdfConverter = new RecordToPdfConverter();
                // Only the converter's drive-full event is subscribed; its file-name changes are
                // not forwarded from here.
                m_ObjRecordToPdfConverter.eDriveFullInfo +=new RecordToPdfConverter.ExportDriveFullInfo(m_ObjRecordToPdfConverter_eDriveFullInfo); 
                //Getting unique identifier for writer to whoom data has been written
                this.m_guid = System.Guid.NewGuid();
            }
            catch (Exception exp)
            {
                // A failure part way through setup is logged and construction still completes,
                // which can leave later fields null or the GUID empty.
                MessageClass.ObjLogger.Error("PDFManager->PDFManager :: " + exp.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exp.StackTrace);
            }
        }

    #endregion

        #region Events
        void m_objJournalToPDFConverter_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            this.RaiseOnFileNameChanged(p_objExportFileInfo);
        }

        void m_objMailToPDFConverter_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            this.RaiseOnFileNameChanged(p_objExportFileInfo);
        }

        void m_objTaskToPDFConverter_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            this.RaiseOnFileNameChanged(p_objExportFileInfo);
        }

        void m_objStickyNoteToPDFConverter_onExportFileNameChanged(ExportFileInfo p_objExportFileInfo)
        {
            this.RaiseOnFileNameChanged(p_objExportFileInfo);
        }

        /// <summary>
        /// Passes the same ExportFileInfo on to the base class's listeners unchanged.
        /// </summary>
        void m_objMethods_onExportFileNameChanged(ExportFileInfo p_exportFileNameChangedInfo)
        {
            this.RaiseOnFileNameChanged(p_exportFileNameChangedInfo);
        }

        /// <summary>
        /// A full drive reported by the Methods helper surfaces as this writer's drive-full event.
        /// </summary>
        void m_objMethods_eDriveFullInfo()
        {
            this.RaiseOnExportDriveFull();
        }

        void m_objMailToPDFConverter_eDriveFullInfo()
        {
            try
            {
                // An exception thrown while raising the event is logged here instead of reaching
                // the sender.
                this.RaiseOnExportDriveFull();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("PDFManager->m_objMailToPDFConverter_eDriveFullInfo :: " + ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        void m_objPdfManager_eDriveFullInfo()
        {
            try
            {
                this.RaiseOnExportDriveFull();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("PDFManager->m_objPdfManager_eDriveFullInfo :: " + ex.Message);
                MessageClass.ObjLogger.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        void m_objStickyNoteToPDFConverter_eDriveFullInfo()
        {
            this.RaiseOnExportDriveFull();
        }

        void m_objJournalItem_eDriveFullInfo()
        {
            this.RaiseOnExportDriveFull();
        }

        void m_objTaskToPDFConverter_eDriveFullInfo()
        {
            this.RaiseOnExportDriveFull();
        }


        /// <summary>
        /// This is the only converter handler the constructor attaches.
        /// </summary>
        void m_ObjRecordToPdfConverter_eDriveFullInfo()
        {
            this.RaiseOnExportDriveFull();
        }


        void m_objCalToPDFConverter_eDriveFullInfo()
        {
            this.RaiseOnExportDriveFull();
        }
        #endregion

        #region Private Member

        Methods m_objMethods = null;

        RecordToPdfConverter m_ObjRecordToPdfConverter = null;

        private string m_DestinationFolderPath = string.Empty;
       
        /// <summary>
        /// Assigned once in the folder-path constructor and returned by GetWriterID.
        /// </summary>
        private System.Guid m_guid;
       
        #endregion
        
        #region IFileWriter Members

        public override void Initialize(Forensic.FileCommon.InitializeParams p_objInitializeParams)
        {
            try
            {


                // With a null converter this throws and the catch below logs it.
                m_ObjRecordToPdfConverter.Initialize(p_objInitializeParams);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("PDFManager->Initialize :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.Message);
            }
        }


        /// <summary>
        /// Returns whether this one item was saved. blnAllCreated is collected by Add but not
        /// returned here.
        /// </summary>
        public override bool AddItem(Forensic.FileCommon.AddItemParams p_Params)
        {
            bool created = false;
            bool blnAllCreated = true;
            ItemInfo objItemInfo = new ItemInfo();

            try
            {
                this.Add(p_Params, ref created, ref blnAllCreated, ref objItemInfo);

                // Add catches its own errors, so a record that fails twice with DiskFullContinue
                // set arrives here with created false, gets the message below and raises a failure
                // event.
                if (created == true)
                {
                    //Export Success
                    RaiseOnExportSuccess(objItemInfo);
                }
                else
                {
                    //Export Failure
                    objItemInfo.ErrorMsg = "Fail To Export";
                    RaiseOnExportFailure(objItemInfo);
                }

            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("PDFManager->AddItem :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.Message);

            }
            finally
            {
                // Clearing these only drops this method's own references; the caller's
                // AddItemParams object is untouched.
                p_Params = null;
                objItemInfo = null;

            }
            return created;
        }

        /// <summary>
        /// Returns false if any item failed to save or the loop itself threw. For example, with
        /// three items where the second save fails, it raises two success events and one failure
        /// event, then returns false.
        /// </summary>
        public override bool AddItemList(Forensic.FileCommon.AddItemParams[] p_Params)
        {
            string strMethod_Name = "AddItemList";

            bool boolProcessStatus = true;

            ItemInfo InfoObj = null;

            bool created = false;

            try
            {
              
                for (int itemCounter = 0; itemCounter < p_Params.Length; itemCounter++)
                {
                    try
                    {
                        // created and InfoObj are reset for every item so that one item's result
                        // cannot carry over to the next.
                        created = false;
                        InfoObj = new ItemInfo();
                        if (p_Params[itemCounter].objRecord != null)
                        {
                            this.Add(p_Params[itemCounter], ref created, ref boolProcessStatus, ref InfoObj);
                        }
                        else
                        {
                            // An element with a null record is skipped, then raises a failure
                            // event in the finally block, but it does not clear boolProcessStatus.
                            MessageClass.ObjLogger.Error("PDFManager->" + strMethod_Name + " :: " + MessageClass.ErrMsg_GenericMsgClassObj_Is_Null);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageClass.ObjLogger.Error("PDFManager->" + strMethod_Name + " :: " + ex.Message);
                        MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
                    }
                    finally
                    {
                        // Runs even after an exception in the item's try block, so every element
                        // raises exactly one success or failure event.
                        if (created)
                        {
                            RaiseOnExportSuccess(InfoObj);
                        }
                        else
                        {
                            InfoObj.ErrorMsg = "Fail To Export";
                            RaiseOnExportFailure(InfoObj);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached, for example, when p_Params itself is null and Length throws.
                boolProcessStatus = false;
                MessageClass.ObjLogger.Error("PDFManager->" + strMethod_Name + " :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                p_Params = null;

               
                
            }




            return boolProcessStatus;
        }
      
        public override bool Commit(string FilePath)
        {
            bool returnValue = false;
            try
            {
                // The FilePath argument is not used; the converter's own result is returned, or
                // false if it throws.
                returnValue = m_ObjRecordToPdfConverter.Commit();

            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("PDFManager->Commit :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            return returnValue;
        }
        /// <summary>
        /// itemCreated reports this item, while allCreated is only ever cleared, never set back to
        /// true, so a single failure in AddItemList remains false for the rest of the loop.
        /// </summary>
        private void Add(Forensic.FileCommon.AddItemParams p_Params, ref bool itemCreated, ref bool allCreated, ref ItemInfo p_InfoObj)
        {
            string strSavedFilePath = null;
            FileItems.Record itemRecord =null;
            // This captured value goes to both SaveRecord calls, while the retry check below reads
            // the property again.
            bool blnDiskFullContinue = DiskFullContinue;
            try
            {
                itemCreated = this.m_ObjRecordToPdfConverter.SaveRecord(p_Params,out strSavedFilePath, blnDiskFullContinue);

                if (!itemCreated)
                {
                    if (DiskFullContinue)
                    {
                        // Retries exactly once, with the same parameters, and only when the first
                        // save returned false.
                        itemCreated = this.m_ObjRecordToPdfConverter.SaveRecord(p_Params, out strSavedFilePath, blnDiskFullContinue);
                    }
                }

                if (!itemCreated)
                {
                    allCreated = false;

                }

                // The ItemInfo is filled even when saving failed, so a failure event still carries
                // the reader ID and whatever path SaveRecord returned.
                itemRecord = p_Params.objRecord;

                p_InfoObj.EmlPath = null;
                p_InfoObj.SavedFilePath = strSavedFilePath;
                // If any link in this ID chain is null, the exception is logged, the ItemInfo
                // keeps what was already set, and itemCreated keeps its save result.
                p_InfoObj.ReaderID = itemRecord.m_objRecordID.m_ObjTableID.m_objFileID.m_strReaderID;


               


            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("PDFManager->Add() :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            itemRecord = null;

            
        }

        public override System.Guid GetWriterID()
        {
            // Guid.Empty when the parameterless constructor was used.
            return this.m_guid;
        }

        public override void Release()
        {
            // nothing to release for this writer

        }

        #endregion



    }
}
