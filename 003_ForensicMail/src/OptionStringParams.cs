/*
 * Carries export settings as plain fields: boolean switches for which mail parts to show, whether
 * attachments get their own folder, and string values for conversion format, page size,
 * orientation and four margins.
 */
namespace PDFWriter
{
    internal class OptionStringParams
     {
        internal bool ShowSender ;
        internal bool ShowReceiver ;
        internal bool ShowCC ;
        internal bool ShowSubject ;
        internal bool ShowDate ;
        internal bool ShowAttachment ;
        internal bool ShowImages ;
        internal bool ShowRfcHeaders ;
        internal bool CreateSeperateFoldForAttach ;

        //CONVERSION FORMAT
        internal string ConversionFormat;

        //PAGE STYLE
        internal string Page_Size;
        internal string Page_Orientation;

        //MARGINS
        internal string Top_Margin ;
        internal string Bottom_Margin ;
        internal string Left_Margin ;
        internal string Right_Margin ;
       
        /// <summary>
        /// Starts every string setting as an empty string rather than null; the bool fields keep
        /// their default of false.
        /// </summary>
        public OptionStringParams()
        {
            ConversionFormat = string.Empty;
            Page_Size = string.Empty;
            Page_Orientation = string.Empty;
            Top_Margin = string.Empty;
            Bottom_Margin = string.Empty;
            Left_Margin = string.Empty;
            Right_Margin = string.Empty;
        }

    }
}
