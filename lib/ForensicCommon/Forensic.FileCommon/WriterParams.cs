/*
 * Plain parameter types passed between the host and export writers, with no behaviour of their
 * own. They carry how a writer is created (mode, path, CSV destination), the destination it is
 * initialized with, and each item to add with its destination, temporary and short folder paths.
 * WatermarkDetails adds the placement, scale and opacity of a watermark image.
 */
using System;
using FileItems;

namespace Forensic.FileCommon
{
    public enum Mode
    {
        CREATE,
        APPEND
    }

    public class CSVSettings
    {
        public string m_strDestinationPath;
    }

    public class CreateWriterParams
    {
        public Mode objMode;
        public string p_strPath;
        public CSVSettings CSVSettings;
    }

    public class InitializeParams
    {
        public string m_strDestPath;
    }

    public class AddItemParams
    {
        public Record objRecord;
        public string DestinationFolderPath;
        public string DestinationFileNameWithoutExtension;
        public string TempStorageFolderPath;
        public string ShortFolderPath;
    }

    public enum Position
    {
        TopLeft,
        TopMiddle,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomMiddle,
        BottomRight
    }

    public class WatermarkDetails
    {
        public string sourcePath;
        public string destinationPath;
        public string ImagePath;
        public bool scaleTofit;
        public Position position;
        public float X_Position;
        public float Y_Position;
        public float imageOpacity;
    }
}
