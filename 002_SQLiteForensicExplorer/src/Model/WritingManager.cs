/*
 * Picks an export writer (PDF or CSV) named in an encrypted XML settings file, loads that writer's
 * DLL by reflection from the running assembly's folder, and gets an IFileWriter from a factory's
 * CreateInstance method. Writers are held either as one current writer or per TableID in a
 * Hashtable, so several tables can be exported side by side. Callers are expected to call
 * CreateBackupFile, then InitializeParames, then AddItem for each record, and then CommitWriter.
 * The destination path and export type are shared instance state, set by the last
 * InitializeParames call and read by AddItem. Every method catches its exceptions and logs them,
 * so failures show up only as false or null results.
 */
using System;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Collections;

using Forensic.IFileWriter;
using Forensic.FileCommon;

using SQLiteForensicExplorer.Common;
using FileItems;

namespace SQLiteForensicExplorer.Model
{
    public class WritingManager
    {
        /// <summary>
        /// The writer that the table-less InitializeParames, CommitWriter() and AddItem work on.
        /// CreateBackupFile, the table-keyed InitializeParames and AddItem all replace it, so after
        /// those calls it points at whichever writer was chosen last.
        /// </summary>
        private IFileWriter m_objWriter = null;
        private string m_strDestPath = string.Empty;
        /// <summary>
        /// Set only by InitializeParames. AddItem uses its lowercased enum name as the suffix of
        /// each generated file name.
        /// </summary>
        private Enumerators.ExportType m_objExportType;

        /// <summary>
        /// Maps each TableID to its IFileWriter. Entries are added by the table-keyed
        /// CreateBackupFile and removed by CommitWriter(TableID). Lookups use the key's Equals and
        /// GetHashCode.
        /// </summary>
        private Hashtable m_objWriterObjCollection = null;

        #region constructor

        public WritingManager()
        {
            this.m_strDestPath = string.Empty;
            this.m_objWriterObjCollection = new Hashtable();
        }

        #endregion

        /// <summary>
        /// Does nothing if no writer was registered for the table. Otherwise it makes that writer
        /// current and overwrites the shared destination path and export type, so a later call for
        /// another table changes what AddItem uses for every table.
        /// </summary>
        public void InitializeParames(string p_strFilePath, Enumerators.ExportType p_objExportType , TableID p_objTableID)
        {

            InitializeParams objParams = null;

            try
            {
                if (this.m_objWriterObjCollection.ContainsKey(p_objTableID))
                {
                    this.m_objWriter = (IFileWriter)this.m_objWriterObjCollection[p_objTableID];
                    objParams = new InitializeParams();
                    objParams.m_strDestPath = p_strFilePath;
                    this.m_objExportType = p_objExportType;
                    this.m_strDestPath = p_strFilePath;

                    // The writer receives only the destination path; the export type stays in this
                    // class for AddItem.
                    this.m_objWriter.Initialize(objParams);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "InitializeParames", e);
            }
        }

        /// <summary>
        /// Relies on a writer already made current by CreateBackupFile. Without one, the call
        /// throws a NullReferenceException, which is caught and logged, and the writer is left
        /// uninitialised.
        /// </summary>
        public void InitializeParames(string p_strFilePath, Enumerators.ExportType p_objExportType)
        {
            InitializeParams objParams = null;
            try
            {
                objParams = new InitializeParams();
                objParams.m_strDestPath = p_strFilePath;
                this.m_objExportType = p_objExportType;
                this.m_strDestPath = p_strFilePath;
                this.m_objWriter.Initialize(objParams);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "InitializeParames", e);
            }
        }

        public bool CommitWriter()
        {
            bool blnResult = false;
            try
            {
                // Returns false both when the writer reports failure and when there is no current
                // writer and the call throws.
                blnResult = this.m_objWriter.Commit(null);
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "CommitWriter", e);
            }
            return blnResult;
        }

        /// <summary>
        /// Returns false for a table with no registered writer. The entry is removed only after
        /// Commit returns; if Commit throws, the writer stays registered.
        /// </summary>
        public bool CommitWriter( TableID p_objTableID)
        {
            IFileWriter objWriter = null;
            bool blnResult = false;
            try
            {
                if (this.m_objWriterObjCollection.ContainsKey(p_objTableID))
                {
                    objWriter = (IFileWriter)this.m_objWriterObjCollection[p_objTableID];
                    blnResult = objWriter.Commit(null);

                    // Removing the entry lets a later CreateBackupFile for the same table register
                    // a fresh writer, because that method skips tables that already have one.
                    this.m_objWriterObjCollection.Remove(p_objTableID);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "CommitWriter", e);
            }
            return blnResult;
        }

        public bool AddItem(Record p_objRecord)
        {
            // Wraps the record with the shared destination folder and a new file name, then passes
            // it to the writer chosen for the record's table.
            bool blnResult = false;
            AddItemParams objParams = null;
            try
            {
                objParams = new AddItemParams();
                objParams.DestinationFolderPath = this.m_strDestPath;

                // With ExportType.CSV this gives a name such as "<new guid>.csv": a random GUID
                // string, a dot, and the lowercased enum member name.
                objParams.DestinationFileNameWithoutExtension = Guid.NewGuid().ToString() + "." + this.m_objExportType.ToString().ToLower();

                objParams.TempStorageFolderPath = "BRASATRO";
                objParams.objRecord = p_objRecord;

                // When the record carries an ID and any writers are registered, the record's table
                // picks the writer. If that table has no entry, the Hashtable indexer returns
                // null, so the current writer becomes null. The AddItem call then throws, and the
                // exception is logged and false is returned.
                if (p_objRecord.m_objRecordID != null && this.m_objWriterObjCollection.Count > 0)
                {
                    this.m_objWriter = (IFileWriter)this.m_objWriterObjCollection[p_objRecord.m_objRecordID.m_ObjTableID];
                }


                blnResult = this.m_objWriter.AddItem(objParams);


            }
            catch (Exception e)
            {

                LogClass.Instance.LogError("WritingManager", "AddItem", e);
            }
            return blnResult;
        }

        /// <summary>
        /// Create Backup object
        /// </summary>
        public bool CreateBackupFile(Enumerators.ExportType p_ExportType , string p_strDestPath, TableID p_objTableID)
        {
            // Builds a writer for the given export type, makes it current, and registers it under
            // the table if the table has none yet. Returns true only when a writer object was
            // created.
            bool blnResult = false;

            string strFactoryClassName = string.Empty;
            string strDllName = string.Empty;
            IFileWriter objWriter = null;
            try
            {
                // Only PDF and CSV have cases. Any other export type matches nothing and returns
                // false without logging.
                switch (p_ExportType)
                {

                    case Enumerators.ExportType.PDF:
                        GetClassNameFromWriterXMLFile("PDF", out strFactoryClassName, out strDllName);
                        // The DLL name from the settings file is resolved against the folder of
                        // the running assembly, joined with a backslash.
                        strDllName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strDllName;
                        LogClass.Instance.LogError("WritingManager", "CreateBackupFile", "DLL To LOAD = " + strDllName);
                        objWriter = (IFileWriter)this.CreateWriterObject(p_ExportType, strDllName, p_strDestPath);
                        if (objWriter == null)
                        {
                            LogClass.Instance.LogError("WritingManager", "CreateBackupFile", "Writer Object Unable To Initialsise...\n" + strDllName);
                        }
                        else
                        {
                            this.m_objWriter = objWriter;
                            // If the table already has a writer, the new one becomes current, but
                            // the collection keeps the old one. Table-keyed calls and AddItem
                            // therefore still reach the earlier writer.
                            if (!m_objWriterObjCollection.ContainsKey(p_objTableID))
                            {
                                this.m_objWriterObjCollection.Add(p_objTableID, m_objWriter);
                            }
                            blnResult = true;
                        }


                        break;
                    case Enumerators.ExportType.CSV:
                        GetClassNameFromWriterXMLFile("CSV", out strFactoryClassName, out strDllName);

                        strDllName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strDllName;
                        objWriter = (IFileWriter)this.CreateWriterObject(p_ExportType, strDllName, p_strDestPath);
                        if (objWriter == null)
                        {
                            LogClass.Instance.LogError("WritingManager", "CreateBackupFile", "Writer Object Unable To Initialsise...\n" + strDllName);
                        }
                        else
                        {
                            this.m_objWriter = objWriter;

                            if (!m_objWriterObjCollection.ContainsKey(p_objTableID))
                            {
                                this.m_objWriterObjCollection.Add(p_objTableID, m_objWriter);
                            }
                            blnResult = true;
                        }
                        break;
                }
            }
            catch (System.Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "CreateBackupFile", e);
            }
            finally
            {
                strDllName = null;
            }
            return blnResult;
        }

        public bool CreateBackupFile(Enumerators.ExportType p_ExportType, string p_strDestPath)
        {
            // Same lookup and loading as the table-keyed overload, but the writer only becomes the
            // current one and is never added to the per-table collection.
            bool blnResult = false;

            string strFactoryClassName = string.Empty;
            string strDllName = string.Empty;
            IFileWriter objWriter = null;
            try
            {
                switch (p_ExportType)
                {

                    case Enumerators.ExportType.PDF:
                        GetClassNameFromWriterXMLFile("PDF", out strFactoryClassName, out strDllName);
                        strDllName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strDllName;
                        LogClass.Instance.LogError("WritingManager", "CreateBackupFile", "DLL To LOAD = " + strDllName);
                        objWriter = (IFileWriter)this.CreateWriterObject(p_ExportType, strDllName, p_strDestPath);
                        if (objWriter == null)
                        {
                            LogClass.Instance.LogError("WritingManager", "CreateBackupFile", "Writer Object Unable To Initialsise...\n" + strDllName);
                        }
                        else
                        {
                            this.m_objWriter = objWriter;
                            blnResult = true;
                        }


                        break;
                    case Enumerators.ExportType.CSV:
                        GetClassNameFromWriterXMLFile("CSV", out strFactoryClassName, out strDllName);

                        strDllName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strDllName;
                        objWriter = (IFileWriter)this.CreateWriterObject(p_ExportType, strDllName, p_strDestPath);
                        if (objWriter == null)
                        {
                            LogClass.Instance.LogError("WritingManager", "CreateBackupFile", "Writer Object Unable To Initialsise...\n" + strDllName);
                        }
                        else
                        {
                            this.m_objWriter = objWriter;

                            blnResult = true;
                        }
                        break;
                }
            }
            catch (System.Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "CreateBackupFile", e);
            }
            finally
            {
                strDllName = null;
            }
            return blnResult;
        }

        /// <summary>
        ///  read factory class name from xml file
        /// </summary>
        /// <param name="p_WriterName">PDF or CSV only</param>
        /// <param name="p_FactoryClassName"></param>
        /// <param name="p_DllName"></param>
        private void GetClassNameFromWriterXMLFile(string p_WriterName, out string p_FactoryClassName, out string p_DllName)
        {
            // Both outputs default to empty. If the file is missing, decrypts to nothing, or has
            // no matching node, the caller builds a path that ends at the assembly folder.
            // File.Exists then fails, no writer is created, and CreateBackupFile returns false.
            p_FactoryClassName = string.Empty;
            p_DllName = string.Empty;
            FileProtection objFile = null;
            XmlDocument xmldoc = null;
            XmlNodeList xmlnodelist = null;
            try
            {


                if (File.Exists(Constants.WriterXmlFilePath))
                {
                    objFile = new FileProtection();

                    // The settings file is stored encrypted and is decrypted to an XML string
                    // before parsing.
                    string strContent = objFile.DecryptXMLFile(Constants.WriterXmlFilePath);
                    if (!string.IsNullOrEmpty(strContent))
                    {
                        xmldoc = new XmlDocument();
                        xmldoc.LoadXml(strContent);

                        // All elements with the writer tag name are scanned, wherever they sit in
                        // the document.
                        xmlnodelist = xmldoc.GetElementsByTagName(Constants.WriterXMLTagName);
                        foreach (XmlNode node in xmlnodelist)
                        {
                            // A node matches only if it has the name, DLL and class-name
                            // attributes and its name attribute equals the requested writer,
                            // ignoring case. The first match wins because of the break below.
                            if (node != null && node.Name.ToLower() == Constants.WriterXMLTagName.ToLower() &&
                                    node.Attributes[Constants.RdrWriXMlAttributes.Name] != null &&
                                    node.Attributes[Constants.RdrWriXMlAttributes.Dll] != null &&
                                    node.Attributes[Constants.RdrWriXMlAttributes.ClassName] != null &&
                                    node.Attributes[Constants.RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower())
                            {

                                p_FactoryClassName = node.Attributes[Constants.RdrWriXMlAttributes.ClassName].Value;
                                p_DllName = node.Attributes[Constants.RdrWriXMlAttributes.Dll].Value;
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("WritingManager", "GetClassNameFromWriterXMLFile", ex);
            }
            finally
            {
                objFile = null;
                xmldoc = null;
                xmlnodelist = null;
            }

        }



        private object CreateWriterObject(Enumerators.ExportType p_ExportType, string p_strDllFullPathToLoad, string p_strDestPath)
        {
            object[] objParameters = null;
            object objWriterFactory = null;
            try
            {
                // The factory gets exactly one argument: a CreateWriterParams in CREATE mode with
                // the destination path. CSV exports also carry CSVSettings with the same path.
                objParameters = new object[1];
                CreateWriterParams objCreateWriterParams = new CreateWriterParams();
                objCreateWriterParams.objMode = Mode.CREATE;
                objCreateWriterParams.p_strPath = p_strDestPath;

                if (p_ExportType.Equals(Enumerators.ExportType.CSV))
                {
                    objCreateWriterParams.CSVSettings = new CSVSettings();
                    objCreateWriterParams.CSVSettings.m_strDestinationPath = p_strDestPath;
                }


                objParameters[0] = objCreateWriterParams;
                // Returns whatever CreateInstance returned; the caller casts it to IFileWriter.
                objWriterFactory = this.LoadDllFromPathUsingReflection(p_strDllFullPathToLoad, objParameters);
            }
            catch (System.Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "CreateWriterObject", e);
            }
            return objWriterFactory;

        }

        /// <summary>
        /// Returns null if the file does not exist. Otherwise it returns the result of
        /// CreateInstance on the first type that passes the filters below. If no type qualifies, it
        /// returns null.
        /// </summary>
        private object LoadDllFromPathUsingReflection(string p_strDLLFullPathToLoad, object[] p_objParams)
        {
            Assembly objAssembly = null;
            object objReturned = null;
            try
            {
                if (!System.IO.File.Exists(p_strDLLFullPathToLoad))
                {
                    return null;
                }
                else
                {
                    // Assembly.LoadFrom loads the DLL into the process. GetTypes can throw when
                    // some types cannot be loaded; that exception is logged and null is returned.
                    objAssembly = Assembly.LoadFrom(p_strDLLFullPathToLoad);

                    Type[] objTypes = objAssembly.GetTypes();
                    foreach (Type objType in objTypes)
                    {
                        // A candidate must be a concrete class (not an interface) with a class
                        // named IFileWriterFactory somewhere in its base chain. It must also have
                        // an abstract direct base class.
                        if (!objType.IsInterface && objType.IsClass && checkBaseType(objType))
                        {
                            if (objType.BaseType != null && objType.BaseType.IsAbstract)
                            {
                                objReturned = process(objType, "CreateInstance", p_objParams);
                                return objReturned;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "LoadDllFromPathUsingReflection", e);
            }
            return objReturned;
        }


        /// <summary>
        /// Creates an instance of the given type with its public parameterless constructor and
        /// calls the named public method on it. The method is chosen by the runtime types of the
        /// arguments. Any failure, such as no matching method or no parameterless constructor,
        /// leaves a null reference that throws; the exception is logged and null is returned.
        /// </summary>
        private object process(Type p_Type, string p_MethodName, object[] p_ParameterForMethod)
        {
            Type[] InvokeParams = null;
            MethodInfo objMethodToInvoke = null;
            ConstructorInfo cnstrInfo = null;
            Type objType = null;
            object objReturned = null;
            object objInstance = null;
            int i = 0;
            try
            {
                objType = p_Type;

                // For the zero-based argument array, GetUpperBound(0) + 1 is its length. For the
                // single CreateWriterParams this gives 1.
                InvokeParams = new Type[p_ParameterForMethod.GetUpperBound(0) + 1];
                foreach (object objParameter in p_ParameterForMethod)
                {
                    try
                    {
                        // A null argument leaves its slot in the type array null but still
                        // advances the index, so the types stay aligned with the arguments.
                        if (objParameter != null)
                        {
                            InvokeParams[i] = objParameter.GetType();
                        }
                        i++;
                    }
                    catch (Exception e)
                    {
                        LogClass.Instance.LogError("WritingManager", "process", e);
                    }
                }
                objMethodToInvoke = objType.GetMethod(p_MethodName, InvokeParams);

                cnstrInfo = objType.GetConstructor(Type.EmptyTypes);

                objInstance = cnstrInfo.Invoke(null);
                // The method is invoked on the new instance. If CreateInstance is static,
                // MethodInfo.Invoke ignores the instance.
                objReturned = objMethodToInvoke.Invoke(objInstance, p_ParameterForMethod);

            }
            catch (Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "process", e);
            }
            finally
            {
                objMethodToInvoke = null;
                cnstrInfo = null;
                objInstance = null;
                objType = null;
                InvokeParams = null;
            }
            return objReturned;
        }


        /// <summary>
        /// Walks up the base-class chain comparing simple type names only, so a class named
        /// IFileWriterFactory in any namespace counts. For example, given Factory : PdfFactoryBase
        /// : IFileWriterFactory, the first call recurses into PdfFactoryBase, whose base name
        /// matches, and returns true.
        /// </summary>
        private bool checkBaseType(Type p_type)
        {
            try
            {
                if (p_type != null && p_type.BaseType != null)
                {
                    // Stopping at a base named object (in any case) ends the walk with false.
                    // Types with no base type, such as interfaces, fall through to false below.
                    if (p_type.BaseType.Name.ToLower().CompareTo("object") != 0)
                    {
                        if (p_type.BaseType.Name.CompareTo("IFileWriterFactory") == 0)
                        {
                            return true;
                        }
                        else
                        {
                            return checkBaseType(p_type.BaseType);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception e)
            {
                LogClass.Instance.LogError("WritingManager", "checkBaseType", e);
            }
            return false;
        }

    }
}
