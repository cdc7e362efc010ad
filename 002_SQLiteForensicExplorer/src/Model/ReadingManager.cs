/*
 * Loads a database reader from a plug-in DLL chosen through an encrypted XML table, scans a
 * database file (and, for SQLite, its journal) on a background worker, and passes the reader's
 * table, record, progress and completion callbacks out through its own events. Each scanned path,
 * plus any journal path, maps to the same reader in a dictionary. The record-reading methods look
 * that reader up by path through setReader, which sets the shared m_objReader that later calls
 * use. Table reads and exports share one reusable worker. A request made while that worker is busy
 * is kept in m_objThreadParams and, if the OnShowStopScanView handler returns true, started again
 * from the completion handler. A path must be registered by Scan before reads for it can select
 * its reader.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Windows;
using System.Threading;

using Forensic.FileReader;
using Forensic.FileCommon;
using SQLiteReader;
using IDatabaseFile;
using FileItems;
using CommonUtility;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.Model
{
    public class ReadingManager
    {
        #region Inner Variable
        /// <summary>
        /// Reader that every read and scan call goes through; CreateReaderFile replaces it on each
        /// successful Scan and setReader replaces it whenever a registered path is passed, so it
        /// refers to the file most recently created or selected.
        /// </summary>
        IDatabaseReader m_objReader;
        string m_strFilePath;
        string m_strJournalFilePath;
        /// <summary>
        /// Copied from FilePropertyParams.m_blIsIndex in Scan and handed to the reader as
        /// ScanParams.m_blIsReadData.
        /// </summary>
        bool m_blIsReadData;
        /// <summary>
        /// Single reusable worker for table reads and exports; Scan uses its own separate worker,
        /// so IsBusy here says nothing about a running scan.
        /// </summary>
        BackgroundWorker m_objBackgroundWorker;
        ManualResetEvent manualResetEvent;

        /// <summary>
        /// Keyed by database path and also by journal path, with both keys pointing at the same
        /// reader instance; RemoveReaderObject relies on that pairing to drop both.
        /// </summary>
        Dictionary<string, IDatabaseReader> m_objReaderDict;
        /// <summary>
        /// Last queued read or export request; the completion handler starts it again when
        /// IsPendingTask is set, so a newer waiting request overwrites an older one.
        /// </summary>
        ThreadParams m_objThreadParams;
        /// <summary>
        /// Set when a request arrived while the worker was busy and the stop prompt returned true;
        /// cleared once that request has been started again.
        /// </summary>
        bool IsPendingTask;
        /// <summary>
        /// Context of the job most recently requested; m_PrevTaskContext names the job assumed to
        /// be running when a request had to wait.
        /// </summary>
        public Enumerators.RecordContext m_currentTaskContext;
        public Enumerators.RecordContext m_PrevTaskContext;
        #endregion

        public ReadingManager()
        {
            m_strFilePath = string.Empty;
            m_strJournalFilePath = string.Empty;
            // Both contexts start as Delete until a read or export request sets them.
            m_currentTaskContext = Enumerators.RecordContext.Delete;
            m_PrevTaskContext = Enumerators.RecordContext.Delete;
            m_objReaderDict = new Dictionary<string, IDatabaseReader>();
            m_objThreadParams = new ThreadParams();
            manualResetEvent = new ManualResetEvent(false);
            // The worker and its handlers are wired once here, so any read request can call
            // RunWorkerAsync without subscribing again.
            InitBackgroundWorkerThread();
        }

        /// <summary>
        /// Get Page Information
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        public PageInfo GetPageInfo(PageInfo p_objPageInfo, string p_strFilePath)
        {
            // Stays null when the path is empty or the reader throws, so callers must check the
            // result for null.
            PageInfo objPageInformation = null;
            try
            {
                if (!string.IsNullOrEmpty(p_strFilePath))
                {
                    // Set File path Reading
                    setReader(p_strFilePath);
                    // If Scan never registered the path, setReader leaves m_objReader as it was,
                    // and the page info then comes from the previously selected reader.
                    objPageInformation = m_objReader.getPageInfo(p_objPageInfo);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ReadingManager", "GetPageInfo", ex);
            }

            return objPageInformation;
        }

        /// <summary>
        /// Call to Search Files
        /// </summary>
        /// <param name="p_strFilePath">Full Path Of File</param>
        /// <param name="p_ReaderType">Reader Type</param>
        public void Scan(string p_strFilePath, Enumerators.ReaderType p_ReaderType, FilePropertyParams p_FilePropertyParams)
        {
            try
            {
                m_strFilePath = p_strFilePath;
                m_blIsReadData = p_FilePropertyParams.m_blIsIndex;

                // Only SQLite scans carry the associated journal path into ScanParams; a
                // journal-type scan runs with an empty associate path.
                if (p_ReaderType == Enumerators.ReaderType.SQLITE)
                {
                    m_strJournalFilePath = p_FilePropertyParams.m_strJournalFilePath;
                }
                else
                {
                    m_strJournalFilePath = "";
                }

                // On an unmatched reader type or a failed DLL load, the method returns before any
                // handler or dictionary entry is added and no scan starts; m_objReader is left
                // unchanged.
                if (!CreateReaderFile(p_ReaderType, p_strFilePath, p_FilePropertyParams))
                {
                    return;
                }

                // Detaching before attaching keeps each handler attached only once, even if this
                // reader instance already carries them; otherwise every forwarded event would fire
                // twice.
                m_objReader.eGetTable -= objSQLiteReader_eGetTable;
                m_objReader.eRecordFound -= objSQLiteReader_eGetRecordFound;
                ((ISysFileReader)m_objReader).eScanCompleted -= objSQLiteReader_eScanCompleted;
                ((ISysFileReader)m_objReader).eScanProgress -= objSQLiteReader_eScanProgress;
                m_objReader.eTableComplete -= m_objReader_eTableComplete;

                m_objReader.eGetTable += objSQLiteReader_eGetTable;
                m_objReader.eRecordFound += objSQLiteReader_eGetRecordFound;
                ((ISysFileReader)m_objReader).eScanCompleted += objSQLiteReader_eScanCompleted;
                ((ISysFileReader)m_objReader).eScanProgress += objSQLiteReader_eScanProgress;
                m_objReader.eTableComplete += m_objReader_eTableComplete;

                // Add throws if this path was already scanned. The catch logs the error and the
                // scan worker never starts, so a path must be released with RemoveReaderObject
                // before it can be scanned again.
                m_objReaderDict.Add(p_strFilePath, m_objReader);

                // The journal path maps to the same reader, so setReader with the journal path
                // selects the main database's reader; an existing entry for that path is kept
                // rather than replaced.
                if (!string.IsNullOrEmpty(p_FilePropertyParams.m_strJournalFilePath))
                {
                    if (!m_objReaderDict.ContainsKey(p_FilePropertyParams.m_strJournalFilePath))
                    {
                        m_objReaderDict.Add(p_FilePropertyParams.m_strJournalFilePath, m_objReader);
                    }
                }

                // A fresh worker per scan, separate from m_objBackgroundWorker; its DoWork takes
                // its inputs from the fields set above rather than from a worker argument.
                BackgroundWorker objWorker = new BackgroundWorker();
                objWorker.DoWork += new DoWorkEventHandler(objWorker_DoWork);
                objWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(objWorker_RunWorkerCompleted);
                objWorker.RunWorkerAsync();
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "Scan", p_EX);
            }
        }

        /// <summary>
        /// Passes the reader's table-complete callback on to onTableComplete unchanged.
        /// </summary>
        private void m_objReader_eTableComplete(object p_objTable)
        {
            if (onTableComplete != null)
            {
                onTableComplete(p_objTable);
            }
        }

        #region Create And Get Reader
        /// <summary>
        /// Create Reader As Per Reader Type
        /// </summary>
        /// <param name="p_ReaderType">Reader Type</param>
        /// <param name="p_strFilePath">Path Of Source File</param>
        /// <returns></returns>
        public bool CreateReaderFile(Enumerators.ReaderType p_ReaderType,
                                     string p_strFilePath, 
                                     FilePropertyParams p_objFilePropertyParams)
        {
            // Returns true only when a reader object was built, and in that case also sets
            // m_objReader; any other ReaderType matches no case and yields false.
            bool blnResult = false;
            string strDLLFullPathToLoad = string.Empty;
            string strClassName = string.Empty, strDllName = string.Empty;
            IDatabaseReader objReader = null;
            try
            {
                switch (p_ReaderType)
                {
                    case Enumerators.ReaderType.SQLITE:

                        // The XML entry named SQLITE supplies the DLL file name, which is resolved
                        // against the folder of the running assembly. If no entry matches,
                        // strDllName stays empty, the path ends in a backslash, File.Exists fails
                        // and the reader comes back null.
                        GetClassNameFromReaderXMLFile("SQLITE", out strClassName, out strDllName);
                        strDLLFullPathToLoad = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\"
                                               + strDllName;

                        // The resolved DLL path is written to the error log as a trace line.
                        LogClass.Instance.LogError("ReadingManager", "CreateReaderFile", "DLL To LOAD = " + strDLLFullPathToLoad);

                        objReader = (IDatabaseReader)CreateReaderObject(p_ReaderType, strDLLFullPathToLoad, p_strFilePath, p_objFilePropertyParams);
                        if (objReader == null)
                        {
                            LogClass.Instance.LogError("ReadingManager", "CreateReaderFile", "Reader Object Unable To Initialsise...\n" + strDLLFullPathToLoad);
                        }
                        else
                        {
                            m_objReader = objReader;
                            blnResult = true;
                        }
                        break;
                    case Enumerators.ReaderType.SQLITE_JOURNAL:

                        // Same lookup as the SQLite case but under the SQLITEJOURNAL entry; the
                        // entry name is the only difference between the two cases.
                        GetClassNameFromReaderXMLFile("SQLITEJOURNAL", out strClassName, out strDllName);
                        strDLLFullPathToLoad = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\"
                                               + strDllName;

                        objReader = (IDatabaseReader)CreateReaderObject(p_ReaderType, strDLLFullPathToLoad, p_strFilePath, p_objFilePropertyParams);
                        if (objReader == null)
                        {
                            LogClass.Instance.LogError("ReadingManager", "CreateReaderFile", "Reader Object Unable To Initialsise...\n" + strDLLFullPathToLoad);
                        }
                        else
                        {
                            m_objReader = objReader;
                            blnResult = true;
                        }
                        break;
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "CreateReaderFile", p_EX);
            }
            finally
            {
                strDLLFullPathToLoad = null;
            }
            return blnResult;
        }

        /// <summary>
        /// Get Class Name From Reader XML File
        /// according to reader name
        /// </summary>
        /// <param name="p_strReaderName"></param>
        /// <param name="p_FactoryClassName"></param>
        /// <param name="p_DllName"></param>
        private void GetClassNameFromReaderXMLFile(string p_strReaderName,
                                                         out string p_FactoryClassName,
                                                         out string p_DllName)
        {
            // Both outputs start empty. A missing file, an empty decryption result, a parse
            // failure or an absent entry therefore all leave empty strings rather than unassigned
            // values.
            p_FactoryClassName = string.Empty;
            p_DllName = string.Empty;
            FileProtection objFileProtection = null;
            XmlDocument xmlDocument = null;
            XmlNodeList nodeList = null;
            try
            {
                if (System.IO.File.Exists(Constants.ReaderXMLFilePath) == true)
                {
                    objFileProtection = new FileProtection();
                    // The reader table is stored encrypted; an empty or null decryption result
                    // skips parsing entirely.
                    string strConent = objFileProtection.DecryptXMLFile(Constants.ReaderXMLFilePath);
                    if (!string.IsNullOrEmpty(strConent))
                    {
                        xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(strConent);
                        nodeList = xmlDocument.GetElementsByTagName(Constants.ReaderXMLTagName);
                        foreach (XmlNode node in nodeList)
                        {
                            // An element matches only if it carries Name, Dll and ClassName
                            // attributes and its Name equals the requested reader name ignoring
                            // case. Example: Name="sqlite" matches a request for "SQLITE". The
                            // first match wins, so later duplicate entries are ignored.
                            if (node != null && node.Name.ToLower() == Constants.ReaderXMLTagName.ToLower()
                                && node.Attributes[Constants.RdrWriXMlAttributes.Name] != null
                                && node.Attributes[Constants.RdrWriXMlAttributes.Dll] != null
                                && node.Attributes[Constants.RdrWriXMlAttributes.ClassName] != null
                                && node.Attributes[Constants.RdrWriXMlAttributes.Name].Value.ToLower() == p_strReaderName.ToLower())
                            {
                                p_FactoryClassName = node.Attributes[Constants.RdrWriXMlAttributes.ClassName].Value;
                                p_DllName = node.Attributes[Constants.RdrWriXMlAttributes.Dll].Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "GetClassNameFromReaderXMLFile", p_EX);
            }
            finally
            {
                objFileProtection = null;
                xmlDocument = null;
                nodeList = null;
            }
        }

        /// <summary>
        /// Create Reader Object
        /// </summary>
        /// <param name="p_ExportType">Reader Type</param>
        /// <param name="p_strDllFullPathToLoad">DLL To LOAD</param>
        /// <returns></returns>
        private object CreateReaderObject(Enumerators.ReaderType p_ExportType, 
                                          string p_strDllFullPathToLoad, 
                                          string p_strFilePath, 
                                          FilePropertyParams p_objFilePropertyParams)
        {
            object[] objParameter = null;
            object objCreator = null;
            try
            {
                CreateDatabaseParams objCreateDatabaseParams = new CreateDatabaseParams();
                objCreateDatabaseParams.m_strSourcePath = p_strFilePath;
                // The encoding is converted by member name: the FilePropertyParams value is turned
                // into text and parsed as EncodingTypes. A name with no EncodingTypes counterpart
                // throws, is logged below, and no reader is created.
                objCreateDatabaseParams.m_strEncoding = (EncodingTypes)Enum.Parse(typeof(EncodingTypes), p_objFilePropertyParams.m_encodingType.ToString());

                // These two values become the arguments to the factory's CreateInstance, and their
                // runtime types (CreateDatabaseParams, string) decide which overload process looks
                // up; the same string is passed for both reader types.
                objParameter = new object[2];
                objParameter[0] = objCreateDatabaseParams;
                objParameter[1] = "SQLITE-JOURNAL";

                objCreator = LoadDllFromPathUsingReflection(p_strDllFullPathToLoad, objParameter);
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "CreateReaderObject", p_EX);
            }
            return objCreator;
        }

        /// <summary>
        /// Load Dll From Given Path
        /// </summary>
        /// <param name="p_strDLLFullPathToLoad">Dll Full Path</param>
        /// <returns></returns>
        private object LoadDllFromPathUsingReflection(string p_strDLLFullPathToLoad, object[] p_objParams)
        {
            Assembly objSelectedBrowseAssembly = null;
            object objReturned = null;
            try
            {
                // A missing DLL returns null without a log entry here; CreateReaderFile then logs
                // the failed initialisation.
                if (File.Exists(p_strDLLFullPathToLoad) == false)
                {
                    return null;
                }
                objSelectedBrowseAssembly = Assembly.LoadFrom(p_strDLLFullPathToLoad);
                // GetTypes throws if a type in the assembly cannot be loaded; the catch below logs
                // that and null is returned.
                Type[] objSelectedBrowseType = objSelectedBrowseAssembly.GetTypes();
                foreach (Type iTypeObject in objSelectedBrowseType)
                {
                    // Uses the first concrete class whose ancestry reaches a type named
                    // IDatabaseReaderFactory and whose direct base is abstract; later candidates
                    // are never inspected.
                    if (!iTypeObject.IsInterface && iTypeObject.IsClass)
                    {
                        if ((checkBaseType(iTypeObject) == true))
                        {
                            if (iTypeObject.BaseType != null && iTypeObject.BaseType.IsAbstract == true)
                            {
                                objReturned = process(iTypeObject, "CreateInstance", p_objParams);
                                return objReturned;
                            }
                        }
                    }
                }//Close foreach loop

            }//Close try block
            catch (Exception p_Exception)
            {
                LogClass.Instance.LogError("ReadingManager", "LoadDllFromPathUsingReflection", p_Exception);
            }
            return objReturned;
        }

        /// <summary>
        /// Invoke Method
        /// </summary>
        /// <param name="p_Type"></param>
        /// <param name="p_MethodName"></param>
        /// <param name="p_ParameterForMethod"></param>
        /// <returns></returns>
        private object process(Type p_Type, string p_MethodName, object[] p_ParameterForMethod)
        {
            Type[] ParameterType = null;
            MethodInfo methodinfo = null;
            ConstructorInfo contructorinfo = null;
            Type myClassType = null;
            object objReturned = null;
            object classInstance = null;
            try
            {
                int Index = 0;
                myClassType = p_Type;
                
                // GetUpperBound(0) + 1 equals the array length. For the two arguments from
                // CreateReaderObject this builds {typeof(CreateDatabaseParams), typeof(string)}; a
                // null argument leaves its slot null.
                ParameterType = new Type[p_ParameterForMethod.GetUpperBound(0) + 1];
                foreach (object objParameter in p_ParameterForMethod)
                {
                    try
                    {

                        if (objParameter != null)
                        {
                            ParameterType[Index] = objParameter.GetType();
                        }
                        Index++;
                    }
                    catch (Exception p_Ex)
                    {
                        LogClass.Instance.LogError("ReadingManager", "process", p_Ex);
                    }
                }
                // Looks up a public method whose parameter types match exactly, so the factory
                // must expose CreateInstance(CreateDatabaseParams, string). If none is found,
                // methodinfo is null, the Invoke below throws, the error is logged and null is
                // returned.
                methodinfo = myClassType.GetMethod(p_MethodName,
                                                   ParameterType);

                // The factory needs a public parameterless constructor; a new factory instance is
                // built for each reader created.
                contructorinfo = myClassType.GetConstructor(Type.EmptyTypes);

                classInstance = contructorinfo.Invoke(null);

                // Whatever CreateInstance returns is what CreateReaderFile casts to
                // IDatabaseReader.
                objReturned = methodinfo.Invoke(classInstance, p_ParameterForMethod);
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "process", p_EX);
            }
            finally
            {
                methodinfo = null;
                contructorinfo = null;
                classInstance = null;
                myClassType = null;
                ParameterType = null;
            }
            return objReturned;
        }
        #endregion

        /// <summary>
        /// Check Base CLASS Type
        /// </summary>
        /// <param name="p_type"></param>
        /// <returns></returns>
        private bool checkBaseType(Type p_type)
        {
            try
            {
                // Walks up the base chain by simple type name. It returns true at the first
                // ancestor named IDatabaseReaderFactory and false once the next base is Object.
                // Example: for C : B with B : IDatabaseReaderFactory, C's base B is neither, so it
                // recurses with B, whose base name matches and yields true. Namespaces are not
                // compared.
                if (p_type != null && p_type.BaseType != null)
                {
                    if (p_type.BaseType.Name.ToLower().CompareTo("object") != 0)
                    {
                        // This comparison is case-sensitive, unlike the lowercased Object check
                        // above.
                        if (p_type.BaseType.Name.CompareTo("IDatabaseReaderFactory") == 0)
                        {
                            return true;
                        }
                        return checkBaseType(p_type.BaseType);
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ReadingManager", "checkBaseType", ex);
            }
            return false;
        }

        /// <summary>
        /// Read Table Record
        /// </summary>
        /// <param name="p_objTable"></param>
        public void ReadTableRecords(DatabaseTable p_objTable, string p_strFilePath)
        {
            ThreadParams objThreadParam = new ThreadParams();
            bool isPromptClear = false;
            try
            {
                RecordParams objRecordParam = new RecordParams();
                objRecordParam.m_RecordType = RecordParams.RECORD_TYPE.ALLRECORD;

                objThreadParam.FilePath = p_strFilePath;
                objThreadParam.objDatabaseTable = p_objTable;
                objThreadParam.objRecordParams = objRecordParam;
                // Stored before the busy check so that, if the request has to wait, the completion
                // handler can start exactly this request.
                m_objThreadParams = objThreadParam;
                m_currentTaskContext = Enumerators.RecordContext.Tabuler;
                // When the worker is busy, the running job is taken to be an export and the user
                // is asked through OnShowStopScanView. With no subscriber or a false answer this
                // request is dropped; with true it waits for the running job. Example: an export
                // runs, this call sets current to Tabuler and previous to Export, so completion
                // first reports Export and then starts this read.
                if (m_objBackgroundWorker.IsBusy)
                {
                    m_PrevTaskContext = Enumerators.RecordContext.Export;
                    if(OnShowStopScanView != null)
                    {
                        isPromptClear = OnShowStopScanView();
                    }
                    if(isPromptClear)
                    {
                        IsPendingTask = isPromptClear;
                    }
                }
                else
                {
                    m_objBackgroundWorker.RunWorkerAsync(objThreadParam);
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "ReadTableRecords", p_EX);
            }
        }

        private void InitBackgroundWorkerThread()
        {
            // Cancellation support is required by StopProcess, because CancelAsync throws on a
            // worker that does not support it.
            m_objBackgroundWorker = new BackgroundWorker();
            m_objBackgroundWorker.WorkerSupportsCancellation = true;
            m_objBackgroundWorker.DoWork += new DoWorkEventHandler(objBackgroundWorker_DoWork);
            m_objBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackgroundWorker_RunWorkerCompleted);
        }

        private void m_objBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reports which job just ended. With a queued request, the finished job is
            // m_PrevTaskContext, because the queued request has already overwritten
            // m_currentTaskContext; otherwise it is m_currentTaskContext.
            Enumerators.RecordContext context = Enumerators.RecordContext.Delete;
            if(IsPendingTask)
            {
                context = m_PrevTaskContext;
            }
            else
            {
                context = m_currentTaskContext;
            }
            if (OnRecordReadCompleteORStop != null)
            {
                OnRecordReadCompleteORStop(context);
            }
            // A queued request first clears the global data view, then restarts the worker with
            // m_objThreadParams. BackgroundWorker is no longer busy when RunWorkerCompleted is
            // raised, so the restart is accepted. The flag is cleared afterwards, so the restarted
            // job reports m_currentTaskContext when it ends.
            if(IsPendingTask)
            {
                //Clear Global Data tab Contents
                if(OnClearDS != null)
                {
                    OnClearDS();
                }
                m_objBackgroundWorker.RunWorkerAsync(m_objThreadParams);
                IsPendingTask = false;
            }
        }
        private void objBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnTableRecordReadComplete != null)
            {
                OnTableRecordReadComplete();
            }
        }

        /// <summary>
        /// Table Record Background Thread Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ThreadParams objParam = null;
            try
            {
                // e.Argument is the ThreadParams passed to RunWorkerAsync; an empty FilePath keeps
                // whichever reader is current.
                objParam = e.Argument as ThreadParams;
                if (!string.IsNullOrEmpty(objParam.FilePath))
                {
                    setReader(objParam.FilePath);
                }
                // Cancellation is checked once, before the read starts; once GetTableRecord is
                // running, only the reader's own StopScan can end it early. e.Cancel marks this
                // run as cancelled in the RunWorkerCompleted arguments.
                if (!m_objBackgroundWorker.CancellationPending)
                {
                    m_objReader.GetTableRecord(objParam.objDatabaseTable, objParam.objRecordParams);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "objBackgroundWorker_DoWork", p_EX);
            }
        }

        /// <summary>
        /// Set Reader Based On File Path
        /// </summary>
        /// <param name="p_strFilePath"></param>
        private void setReader(string p_strFilePath)
        {
            try
            {
                // Paths are compared exactly and case-sensitively; with no match, m_objReader
                // keeps its previous value rather than becoming null, so an unregistered path
                // reads from the last selected file.
                foreach (KeyValuePair<string, IDatabaseReader> reader in m_objReaderDict)
                {
                    if (p_strFilePath == reader.Key)
                    {
                        m_objReader = reader.Value;
                        break;
                    }
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "setReader", p_EX);
            }
        }

        /// <summary>
        /// Send Search Progress To GUI
        /// </summary>
        /// <param name="p_objScanProgess">Scan Progress Object</param>
        private void objSQLiteReader_eScanProgress(object p_objScanProgess)
        {
            try
            {
                // The progress object is passed to the GUI handler unchanged, whatever type the
                // reader sends.
                if (OnScanPercentage != null)
                {
                    OnScanPercentage(p_objScanProgess);
                }
            }
            catch (Exception p_Ex)
            {
                LogClass.Instance.LogError("ReadingManager", "objSQLiteReader_eScanProgress", p_Ex);
            }
        }

        private void objSQLiteReader_eScanCompleted(object p_objScanCompletedParams)
        {
            try
            {
                // Raised with the reader's own completion parameters. objWorker_RunWorkerCompleted
                // raises the same event again with null, so subscribers can see it twice per scan
                // and must accept a null argument.
                if (OnScanComplete != null)
                {
                    OnScanComplete(p_objScanCompletedParams);
                }
            }
            catch (Exception p_Ex)
            {
                LogClass.Instance.LogError("ReadingManager", "objSQLiteReader_eScanCompleted", p_Ex);
            }
        }
        /// <summary>
        /// Scan File For DataBase File Format
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Every scan started here is a full scan of m_strFilePath with the journal path as
                // the associate file; the worker stays busy until the reader's Scan call returns.
                ScanParams scanParams = new ScanParams();
                scanParams.m_ObjScanType = ScanType.FULLSCAN;
                scanParams.m_strFilePath = m_strFilePath;
                scanParams.m_strAssociateFilePath = m_strJournalFilePath;
                scanParams.m_blIsReadData = m_blIsReadData;
                ((ISysFileReader)m_objReader).Scan(scanParams);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ReadingManager", "objWorker_DoWork", ex);
            }
        }
        private void objWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Raised with null after the scan worker finishes, whether Scan returned normally
                // or threw and was logged.
                if (OnScanComplete != null)
                {
                    OnScanComplete(null);
                }
            }
            catch (Exception p_Ex)
            {
                LogClass.Instance.LogError("ReadingManager", "objWorker_RunWorkerCompleted", p_Ex);
            }
        }

        /// <summary>
        /// Get Table Object To Forwarder
        /// </summary>
        /// <param name="p_objTable"></param>
        private void objSQLiteReader_eGetTable(object p_objTable)   // callback method
        {
            try
            {
                // A null table from the reader is dropped rather than forwarded.
                if (p_objTable != null && OnTableFound != null)
                {
                    OnTableFound(p_objTable);
                }
            }
            catch (Exception p_Ex)
            {
                LogClass.Instance.LogError("ReadingManager", "objSQLiteReader_eGetTable", p_Ex);
            }
        }

        /// <summary>
        /// Get Record To Forwarder
        /// </summary>
        /// <param name="p_objRecord"></param>
        private void objSQLiteReader_eGetRecordFound(object p_objRecord)
        {
            try
            {
                // A null record from the reader is dropped rather than forwarded.
                if (p_objRecord != null)
                {
                    if (OnRecordFound != null)
                    {
                        OnRecordFound(p_objRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ReadingManager", "objSQLiteReader_eGetRecordFound", ex);
            }
        }

        /// <summary>
        /// Remove Reader Object
        /// </summary>
        /// <param name="p_strFilePath"></param>
        internal void RemoveReaderObject(string p_strFilePath)
        {
            try
            {
                // Removes the given path, then the first other key mapped to the same reader,
                // which covers a database and its journal registered together. Example: removing
                // the database path also drops its journal key, and removing the journal path
                // drops the database key. The break right after the removal stops the loop from
                // enumerating a dictionary that has just changed.
                if (m_objReaderDict.ContainsKey(p_strFilePath))
                {
                    IDatabaseReader objReader = m_objReaderDict[p_strFilePath];
                    m_objReaderDict.Remove(p_strFilePath);

                    foreach (KeyValuePair<string, IDatabaseReader> reader in m_objReaderDict)
                    {
                        if (reader.Value == objReader)
                        {
                            m_objReaderDict.Remove(reader.Key);
                            break;
                        }
                    }
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "RemoveReaderObject", p_EX);
            }
        }

        /// <summary>
        /// Get Records For Page
        /// </summary>
        /// <param name="p_databaseTable"></param>
        internal void GetRecordsFromPage(DatabaseTable p_databaseTable, string p_strFilePath, int p_FirstTablePageNo)
        {
            // Unlike ReadTableRecords, this reads on the caller's thread and leaves
            // m_objThreadParams and both contexts untouched; the read starts from page
            // p_FirstTablePageNo.
            bool isPromptClear = false;
            try
            {
                if (!string.IsNullOrEmpty(p_strFilePath))
                {
                    setReader(p_strFilePath);
                }
                RecordParams objRecordParams = new RecordParams();
                objRecordParams.m_pageNo = p_FirstTablePageNo;
                objRecordParams.m_RecordType = RecordParams.RECORD_TYPE.ALLRECORD;

                ThreadParams objThreadParam = new ThreadParams();
                objThreadParam.objDatabaseTable = p_databaseTable;
                objThreadParam.objRecordParams = objRecordParams;
                objThreadParam.FilePath = p_strFilePath;
                // While the worker is busy, the read runs only if OnShowStopScanView returns true,
                // and then it runs at once on this thread rather than after the worker finishes.
                if (m_objBackgroundWorker.IsBusy)
                {
                    if (OnShowStopScanView != null)
                    {
                        isPromptClear = OnShowStopScanView();
                    }
                    if (isPromptClear)
                    {
                        m_objReader.GetTableRecord(objThreadParam.objDatabaseTable, objThreadParam.objRecordParams);
                    }
                }
                else
                {
                    m_objReader.GetTableRecord(objThreadParam.objDatabaseTable, objThreadParam.objRecordParams);
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "GetRecordsFromPage", p_EX);
            }
        }

        /// <summary>
        /// Get Deleted Records
        /// </summary>
        /// <param name="p_databaseTable"></param>
        internal void GetDeletedRecords(DatabaseTable p_databaseTable, string p_strFilePath)
        {
            RecordParams objRecordParams = null;
            ThreadParams objThreadParams = null;
            bool isPromptClear = false;
            try
            {
                if (!string.IsNullOrEmpty(p_strFilePath))
                {
                    setReader(p_strFilePath);
                }
                objRecordParams = new RecordParams();
                // Same flow as GetRecordsFromPage, but it requests the deleted records of the
                // whole table and sets no page number.
                objRecordParams.m_RecordType = RecordParams.RECORD_TYPE.DELETEDRECORD;

                objThreadParams = new ThreadParams();
                objThreadParams.objDatabaseTable = p_databaseTable;
                objThreadParams.objRecordParams = objRecordParams;
                objThreadParams.FilePath = p_strFilePath;
                if (m_objBackgroundWorker.IsBusy)
                {
                    if (OnShowStopScanView != null)
                    {
                        isPromptClear = OnShowStopScanView();
                    }
                    if (isPromptClear)
                    {
                        m_objReader.GetTableRecord(objThreadParams.objDatabaseTable, objThreadParams.objRecordParams);
                    }
                }
                else
                {
                    m_objReader.GetTableRecord(objThreadParams.objDatabaseTable,
                                              objThreadParams.objRecordParams);
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "GetDeletedRecords", p_EX);
            }
        }

        internal void GetRecordsForExport(DatabaseTable databaseTable, string p_strFilePath, FileItems.RECORD_TYPE RecordType)
        {
            RecordParams objRecordParams = null;
            ThreadParams objThreadParams = null;
            bool isPromptClear = false;
            try
            {
                if (!string.IsNullOrEmpty(p_strFilePath))
                {
                    setReader(p_strFilePath);
                }
                objRecordParams = new RecordParams();
                // Maps the FileItems record type to the RecordParams type of the same name; any
                // other value leaves the RecordParams default type.
                switch (RecordType)
                {
                    case FileItems.RECORD_TYPE.DELETEDRECORD:
                        objRecordParams.m_RecordType = RecordParams.RECORD_TYPE.DELETEDRECORD; 
                        break;
                    case FileItems.RECORD_TYPE.ALLRECORD:
                        objRecordParams.m_RecordType = RecordParams.RECORD_TYPE.ALLRECORD; 
                        break;
                    case FileItems.RECORD_TYPE.PENDINGPAGE:
                        objRecordParams.m_RecordType = RecordParams.RECORD_TYPE.PENDINGPAGE; 
                        break;
                }
                objThreadParams = new ThreadParams();
                objThreadParams.objDatabaseTable = databaseTable;
                objThreadParams.objRecordParams = objRecordParams;
                objThreadParams.FilePath = p_strFilePath;
                // Saved and marked as Export so that, if this request has to wait, the completion
                // handler can start it and report it correctly.
                m_objThreadParams = objThreadParams;
                m_currentTaskContext = Enumerators.RecordContext.Export;
                if (m_objBackgroundWorker.IsBusy)
                {
                    if (OnShowStopScanView != null)
                    {
                        isPromptClear = OnShowStopScanView();
                    }
                    // The running job is taken to be a tabular read, mirroring ReadTableRecords.
                    // The completion handler therefore reports Tabuler before it starts this
                    // export.
                    m_PrevTaskContext = Enumerators.RecordContext.Tabuler;
                    if (isPromptClear)
                    {
                        IsPendingTask = isPromptClear;
                    }
                }
                else
                {
                    m_objBackgroundWorker.RunWorkerAsync(objThreadParams);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Get Records For Global Export
        /// </summary>
        /// <param name="databaseTable"></param>
        /// <param name="p_strFilePath"></param>
        /// <param name="RecordType"></param>
        internal void GetRecordsForGlobalExport(DatabaseTable databaseTable, string p_strFilePath, FileItems.RECORD_TYPE RecordType)
        {
            RecordParams objRecordParams = null;
            try
            {
                if (!string.IsNullOrEmpty(p_strFilePath))
                {
                    setReader(p_strFilePath);
                }
                objRecordParams = new RecordParams();
                // Reads synchronously on the caller's thread without checking the worker. It only
                // marks the current context as Export, which the completion handler reports if a
                // worker job later ends with nothing queued.
                m_currentTaskContext = Enumerators.RecordContext.Export;
                switch (RecordType)
                {
                    case FileItems.RECORD_TYPE.DELETEDRECORD:
                        objRecordParams.m_RecordType = RecordParams.RECORD_TYPE.DELETEDRECORD; 
                        break;
                    case FileItems.RECORD_TYPE.ALLRECORD:
                        objRecordParams.m_RecordType = RecordParams.RECORD_TYPE.ALLRECORD; 
                        break;
                    case FileItems.RECORD_TYPE.PENDINGPAGE:
                        objRecordParams.m_RecordType = RecordParams.RECORD_TYPE.PENDINGPAGE; 
                        break;
                }
                m_objReader.GetTableRecord(databaseTable, objRecordParams);
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "GetRecordsForGlobalExport", p_EX);
            }
        }

        private void f_objBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnRecordExoprtComplete != null)
            {
                OnRecordExoprtComplete();
            }
        }

        private void f_objBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ThreadParams objParam = null;
            try
            {
                objParam = e.Argument as ThreadParams;
                if (!string.IsNullOrEmpty(objParam.FilePath))
                {
                    setReader(objParam.FilePath);
                }
                if (!m_objBackgroundWorker.CancellationPending)
                {
                    m_objReader.GetTableRecord(objParam.objDatabaseTable, objParam.objRecordParams);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "f_objBackgroundWorker_DoWork", p_EX);
            }
        }

        /// <summary>
        /// Stop Scan Process
        /// </summary>
        internal void StopProcess()
        {
            try
            {
                // StopScan goes to the current reader in both branches. CancelAsync is added only
                // while the table-read worker runs; it only sets CancellationPending, which DoWork
                // checks before starting a read. The separate scan worker is stopped only through
                // StopScan.
                if (m_objBackgroundWorker.IsBusy)
                {
                    ((ISysFileReader)m_objReader).StopScan((StopParam)null);
                    m_objBackgroundWorker.CancelAsync();
                }
                else
                {
                    ((ISysFileReader)m_objReader).StopScan((StopParam)null);
                }
            }
            catch (Exception p_Ex)
            {
                LogClass.Instance.LogError("ReadingManager", "StopProcess", p_Ex);
            }
        }

        /// <summary>
        /// Check Is Record Scanning
        /// </summary>
        internal bool CheckTableRecordsScanning()
        {
            bool isBusy = false;
            try
            {
                // Reflects only m_objBackgroundWorker, not the scan worker started by Scan.
                if (m_objBackgroundWorker.IsBusy)
                {
                    isBusy = true;
                }
                else
                {
                    isBusy = false;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("ReadingManager", "CheckTableRecordsScanning", ex);
            }
            return isBusy;
        }

        /// <summary>
        /// Check Scan File Exist
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        internal bool CheckScanFileExist(string p_strFilePath)
        {
            bool isExist = false;
            try
            {
                // True for any path registered by Scan, including journal paths mapped to a
                // database's reader.
                isExist = m_objReaderDict.ContainsKey(p_strFilePath);
            }
            catch (Exception p_EX)
            {
                LogClass.Instance.LogError("ReadingManager", "CheckScanFileExist", p_EX);
            }
            return isExist;
        }


        #region Delegate Declaration
        public delegate void TableFound(object p_objTable);
        public delegate void TableComplete(object p_objTable);
        public delegate void RecordFound(object p_objRecord);
        public delegate void ScanComplete(object p_obj);
        public delegate void ScanPercentage(object p_obj);
        public delegate void TableRecordReadComplete();
        public delegate void RecordReadCompleteORStop(Enumerators.RecordContext p_CurrentContext);
        public delegate void RecordExoprtComplete();
        /// <summary>
        /// Returns bool; when several handlers are subscribed, the invocation yields only the last
        /// handler's result.
        /// </summary>
        public delegate bool ShowStopScanView();
        public delegate void ClearDS();
        #endregion

        #region Delegate Events
        /// <summary>
        /// Events forwarded from reader callbacks fire on the thread the reader raises them on,
        /// which during Scan can be the scan worker's thread.
        /// </summary>
        public event TableFound OnTableFound;
        public event TableComplete onTableComplete;
        public event RecordFound OnRecordFound;
        public event ScanComplete OnScanComplete;
        public event ScanPercentage OnScanPercentage;
        public event TableRecordReadComplete OnTableRecordReadComplete;
        public event RecordReadCompleteORStop OnRecordReadCompleteORStop;
        public event RecordExoprtComplete OnRecordExoprtComplete;
        /// <summary>
        /// Asked when a read or export arrives while the worker is busy. Returning true queues the
        /// new request or runs it at once, depending on the caller; returning false, or having no
        /// subscriber, drops it.
        /// </summary>
        public event ShowStopScanView OnShowStopScanView;
        /// <summary>
        /// Raised just before a queued request is started again by the completion handler.
        /// </summary>
        public event ClearDS OnClearDS;
        #endregion
    }
}
