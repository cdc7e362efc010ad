using System.Collections.Generic;
using CommonUtility;
using FileCommon.FileExtractors;
using LocalLib.DataModel;
using Logger;
using binSearchTypes = FileCommon.FileExtractors.BinarySearchFileExtractor.BinearySearchFileType;
using ExtractorItems = System.Collections.Generic.List<FileCommon.FileExtractors.FileExtractor.ExtractorItem>;

namespace SQLiteForensicExplorer.View
{
    class ExportThreadParam
    {
        public string m_strSourceFilePath = string.Empty;
        public string m_strDestFilePath = string.Empty;
    }
}
