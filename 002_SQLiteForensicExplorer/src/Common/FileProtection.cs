/*
 * Encrypts an XML file in place with Rijndael and reads it back as text, decrypting only when the
 * file does not already look like plain XML. Both directions build the cipher from the same byte
 * array, used as both key and IV, which the constructor takes from MessageClass.FileProtectionKey.
 * A file written by EncryptXMLFile can therefore only be read back by DecryptXMLFile using that
 * same pair.
 */
#region Using Directives
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
#endregion

namespace SQLiteForensicExplorer.Common
{
    public class FileProtection
    {
        #region Private Variables
        private byte[] key;
        private byte[] Generalkey;
        #endregion

        #region Constructor
        public FileProtection()
        {
            key = Encoding.ASCII.GetBytes(MessageClass.FileProtectionKey);
            Generalkey = Encoding.ASCII.GetBytes(MessageClass.FileProtectionKey);
        }
        #endregion

        #region Public Methods
        public bool EncryptXMLFile(string p_FilePath)
        {
            FileStream fsIn = null;
            FileStream fsOut = null;
            try
            {
                int data;
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(p_FilePath);
                // For C:\cases\a.xml the ciphertext is first written to C:\cases\a_Temp.xml. The
                // original is replaced only after the whole file has been written.
                string pathForTempFile = Path.GetDirectoryName(p_FilePath) + "\\" + fileNameWithoutExtension + "_Temp" +
                                         Path.GetExtension(p_FilePath);

                fsIn = new FileStream(pathForTempFile, FileMode.Create);
                RijndaelManaged rm = new RijndaelManaged();
                CryptoStream cs = new CryptoStream(fsIn, rm.CreateEncryptor(key, key), CryptoStreamMode.Write);

                fsOut = new FileStream(p_FilePath, FileMode.Open);
                while ((data = fsOut.ReadByte()) != -1)
                {
                    cs.WriteByte((byte)data);
                }
                // The CryptoStream must be closed before fsIn so that it flushes the final padded
                // block. Closing fsIn first would cut that block off.
                fsOut.Close();
                cs.Close();
                fsIn.Close();
                // The original is deleted first because File.Move fails when the target already
                // exists.
                File.Delete(p_FilePath);
                File.Move(pathForTempFile,p_FilePath);
            }
            catch (Exception ex)
            {
                // On any failure the streams are closed, the error is logged and false is
                // returned. The original is deleted only after encryption has finished, so a
                // failure before that step leaves it intact.
                if (fsOut != null)
                {
                    fsOut.Close();
                }
                if (fsIn != null)
                {
                    fsIn.Close();
                }
                LogClass.Instance.LogError("FileProtection", "EncryptXMLFile", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A file counts as encrypted unless its text begins with "&lt;?xml". A null, empty or
        /// missing path also returns true, with xmlString left null. For a plain file, xmlString
        /// returns its full text, which DecryptXMLFile hands back unchanged.
        /// </summary>
        internal bool IsXmlEncrypted(string p_filePath, out string xmlString)
        {
            bool isXmlEncrypted = true;
            xmlString = null;
            if (!string.IsNullOrEmpty(p_filePath) && File.Exists(p_filePath))
            {
                xmlString = File.ReadAllText(p_filePath);
                if (xmlString.StartsWith("<?xml"))
                {
                    isXmlEncrypted = false;
                }
            }
            return isXmlEncrypted;
        }

        public string DecryptXMLFile(string p_FilePath)
        {
            string decryptedData = string.Empty;
            FileStream fsOut = null;
            try
            {
                // When the file is plain XML, decryptedData already holds its text from the out
                // parameter and is returned as is. A missing file reports true here; FileStream
                // then throws and the catch returns string.Empty.
                if (IsXmlEncrypted(p_FilePath,out decryptedData))
                {
                    fsOut = new FileStream(p_FilePath, FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
                    RijndaelManaged rm = new RijndaelManaged();
                    CryptoStream cs = new CryptoStream(fsOut, rm.CreateDecryptor(key, key),CryptoStreamMode.Read);
                    StreamReader sReader = new StreamReader(cs);
                    decryptedData = sReader.ReadToEnd();
                    cs.Close();
                    fsOut.Close();

                }
            }
            catch (Exception)
            {
                if (fsOut != null)
                {
                    fsOut.Close();
                }
                // Any error, such as a wrong key or bad padding, yields an empty string, the same
                // result an empty file gives.
                decryptedData = string.Empty;
            }

            return decryptedData;
        }
        #endregion
    }

    /// <summary>
    /// Plain carrier of file options. The constructor only sets the journal path to empty so it
    /// never starts null; the encoding type and the index flag keep their default values.
    /// </summary>
    public class FilePropertyParams
    {
        #region Constructor
        public FilePropertyParams()
        {
            m_strJournalFilePath = string.Empty;
        }
        #endregion

        #region Properties
        public Enumerators.EncodingTypes m_encodingType;
        public string m_strJournalFilePath;
        public bool m_blIsIndex;
        #endregion
    }
}
