/*
 * Buffers exported records in memory as rows of escaped CSV fields and writes them to disk in a
 * single step. AddItem and AddItemList hand each record to AddRecordToList, which first inserts a
 * header row from the first record's column names, then escapes each column value and appends the
 * row to the shared list. AddItemList raises a success or failure event for every item, while
 * AddItem raises success once the record is buffered. Commit joins each row with commas and writes
 * all rows to the given path or, when that is null, to the destination path from the settings.
 * Nothing in the class clears the buffer, so each Commit writes every row added so far.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using log4net.Appender;
using System.IO;
using FileItems;
using Forensic.IFileWriter;
using Forensic.FileCommon;

namespace CSVFileWriter
{
    class CSVManager : CSVFileWriter
    {
        /// <summary>
        /// member variable
        /// </summary>
        private String m_strOutputFilePath;
        /// <summary>
        /// Buffered rows in insertion order; once any record has been added, index 0 holds the
        /// header row.
        /// </summary>
        private List<RowValues> m_objList;
        /// <summary>
        /// True means the header row is still pending; AddCSVHeader clears it after storing the
        /// header, so only the first record to get that far contributes column names.
        /// </summary>
        private bool m_IsColumnHeaderCreated = true;

        /// <summary>
        /// Constructor
        /// </summary>
        private CSVManager()
        {
            // Leaves the buffer unset; the public constructor is the one that creates it.
            m_strOutputFilePath = string.Empty;
        }

        public CSVManager(CSVSettings p_objCSVSettings)
        {
            m_strOutputFilePath = string.Empty;
            m_objList = new List<RowValues>();
            // Commit uses this only when it is passed a null path; a null settings object throws
            // here, and the factory catches that.
            m_strOutputFilePath = p_objCSVSettings.m_strDestinationPath;
        }

        /// <summary>
        /// Builds one cell per column from the column names; a null column leaves a null cell,
        /// which Commit writes as an empty field. The flag is cleared only after the row is stored,
        /// so if this throws, the next record retries the header.
        /// </summary>
        private void AddCSVHeader(FileItems.Record p_objRecord)
        {
            RowValues objRowValues = new RowValues();
            objRowValues.m_objStr = new string[p_objRecord.m_ColumnList.Length];
            try
            {
                for (int i = 0; i < p_objRecord.m_ColumnList.Length; i++)
                {
                    if (p_objRecord.m_ColumnList[i] != null)
                        objRowValues.m_objStr[i] = EscapeCSVField(p_objRecord.m_ColumnList[i].m_strColumnName);
                }
                m_objList.Add(objRowValues);
                m_IsColumnHeaderCreated = false;

            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("CSVManager->AddCSVHeader :: " + exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
            }
        }

        #region IFileWriter Members

        /// <summary>
        /// Does nothing: the constructor sets up all state.
        /// </summary>
        public override void Initialize(InitializeParams p_objInitializeParams)
        {
   
        }

        /// <summary>
        /// Returns true once AddRecordToList returns and raises success with an empty ItemInfo. A
        /// null p_Params or null record throws before that; the exception is logged and the method
        /// returns false with no event raised.
        /// </summary>
        public override bool AddItem(Forensic.FileCommon.AddItemParams p_Params)
        {
            ItemInfo objItemInfo = new ItemInfo();
            bool Retval = false;

            try
            {
                AddRecordToList(p_Params.objRecord);
                Retval = true;
                if (Retval)
                {
                    RaiseOnExportSuccess(objItemInfo);
                }
                else
                {
                    objItemInfo.ErrorMsg = "Fail To Export";
                    RaiseOnExportFailure(objItemInfo);
                }
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("CSVManager->AddItem :: " + exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            finally
            {
                p_Params = null;
                objItemInfo = null;

            }
            return Retval;
        }

        /// <summary>
        /// The row array is sized before the try, so a null record throws to the caller instead of
        /// being logged here. The header check runs before the data row is stored, which puts the
        /// header at index 0. Each row keeps its own record's column count and is not padded to the
        /// header's width.
        /// </summary>
        private void AddRecordToList(FileItems.Record p_objRecord)
        {
            RowValues objRowValues = new RowValues();
            objRowValues.m_objStr = new string[p_objRecord.m_ColumnList.Length];
            try
            {
                if (m_IsColumnHeaderCreated == true)
                {
                    AddCSVHeader(p_objRecord);
                }
                for (int iIndex = 0; iIndex < p_objRecord.m_ColumnList.Length; iIndex++)
                {
                    if (p_objRecord.m_ColumnList[iIndex] != null)
                        objRowValues.m_objStr[iIndex] = EscapeCSVField(p_objRecord.m_ColumnList[iIndex].m_strColumnValue);
                }
                m_objList.Add(objRowValues);
                
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("CSVManager->AddRecordToList :: " + exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
            }
        }

        public override bool Commit(string outputFile)
        {
            try
            {
                if (outputFile == null)
                {
                    outputFile = m_strOutputFilePath;
                }
                StringBuilder sb = new StringBuilder();
                // Example: cells a, null and the already-escaped "x,y" join as a,,"x,y";
                // AppendLine ends each row with the platform newline.
                for (int i = 0; i < m_objList.Count; i++)
                {
                    sb.AppendLine(string.Join(",", m_objList[i].m_objStr));    
                }
                // WriteAllText creates or overwrites the file; any I/O error is logged and
                // reported as false.
                System.IO.File.WriteAllText(outputFile, sb.ToString());
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("CSVManager->Commit :: " + exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each item has its own try and finally, so one bad item is logged and reported without
        /// stopping the rest, and the finally raises one success or failure event per item. A null
        /// array, or an exception thrown by an event handler, reaches the outer catch, ends the
        /// loop and returns false.
        /// </summary>
        public override bool AddItemList(AddItemParams[] p_objParams)
        {
            String l_CallName = "AddItemList";
            bool blAdded = true;
            ItemInfo objItemInfo = null;
            bool blStatus = false;

            try
            {
                for (int iIndex = 0; iIndex < p_objParams.Length; iIndex++)
                {

                    try
                    {
                        // Created before anything that can throw, so the finally always has an
                        // object to report on.
                        objItemInfo = new ItemInfo();
                        blStatus = false;
                        // A null record is logged and reported through the failure event instead
                        // of being thrown.
                        if (p_objParams[iIndex].objRecord != null)
                        {
                            AddRecordToList(p_objParams[iIndex].objRecord);
                            blStatus = true;
                        }
                        else
                        {
                            MessageClass.ObjLogger.Error("CSVManager->" + l_CallName + " :: " + "objRecord_Is_Null");
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageClass.ObjLogger.Error("CSVManager->" + l_CallName + " :: " + exc.Message);
                        MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
                    }
                    finally
                    {
                        if (blStatus)
                        {
                            RaiseOnExportSuccess(objItemInfo);
                        }
                        else
                        {
                            objItemInfo.ErrorMsg = "Fail To Export";
                            RaiseOnExportFailure(objItemInfo);
                        }
                    }
                  
                }
            }
            catch (Exception exc)
            {
                blAdded = false;
                MessageClass.ObjLogger.Error("CSVManager->" + l_CallName + " :: " + exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            finally
            {
                p_objParams = null;
            }
            return blAdded;
        }

        /// <summary>
        /// Newlines and carriage returns become tabs so each record stays on one line. A value with
        /// a quote has its quotes doubled and is wrapped in quotes, and a value with only a comma
        /// is just wrapped. Example: a"b,c becomes "a""b,c" and x,y becomes "x,y". Null input
        /// yields an empty string.
        /// </summary>
        private string EscapeCSVField(string p_strValue)
        {
            String l_strTemp = String.Empty;
            try
            {
                if (p_strValue != null)
                {
                    l_strTemp = p_strValue;
                    if (l_strTemp.Contains("\n"))
                    {
                        l_strTemp = l_strTemp.Replace("\n", "\t");
                    }
                    //to validate carriage return
                    if (l_strTemp.Contains("\r"))
                    {
                        l_strTemp = l_strTemp.Replace("\r", "\t");
                    }
                    if ((l_strTemp.Contains("\"")) && (l_strTemp.Contains(",")))
                    {
                        l_strTemp = l_strTemp.Replace("\"", "\"\"");
                        l_strTemp = "\"" + l_strTemp + "\"";
                    }
                    else
                    {
                        if (l_strTemp.Contains("\""))
                        {
                            l_strTemp = "\"" + l_strTemp.Replace("\"", "\"\"") + "\"";
                        }
                        if (l_strTemp.Contains(","))
                        {
                            l_strTemp = "\"" + l_strTemp + "\"";
                        }
                    }
                    // Decoding runs after quoting; the characters it restores are not commas or
                    // quotes, so the quoting decision stays valid. Example: a%2Fb becomes a/b.
                    l_strTemp = l_strTemp.Replace("%2F", "/");
                    l_strTemp = l_strTemp.Replace("%25", "%");
                    l_strTemp = l_strTemp.Replace("%5C", "\\");
                }
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("CSVManager->EscapeCSVField :: " + exc.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);

            }
            return l_strTemp;
        }

        /// <summary>
        /// Always throws, so callers cannot get an ID from this writer.
        /// </summary>
        public override Guid GetWriterID()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException; the buffer is dropped only when the object itself
        /// is discarded.
        /// </summary>
        public override void Release()
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// One CSV line: an array of already-escaped cells, which may contain nulls.
    /// </summary>
    class RowValues
    {
        public String[] m_objStr;
    }

}
