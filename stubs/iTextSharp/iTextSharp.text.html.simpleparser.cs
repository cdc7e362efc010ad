// Stands in for iTextSharp (namespace iTextSharp.text.html.simpleparser): HTMLWorker.ParseToList and StyleSheet, as the
// PDF writer (003_ForensicMail) calls them. Written from that caller: the HTML becomes one Phrase per block of text.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace iTextSharp.text.html.simpleparser
{
    /// <summary>
    /// Styles for tags and classes; the parser below draws every block in the default font, so it holds none.
    /// </summary>
    public class StyleSheet
    {
    }

    public static class HTMLWorker
    {
        /// <summary>
        /// Splits the HTML into blocks at line breaks and block tags, drops the other tags and decodes entities.
        /// </summary>
        public static List<IElement> ParseToList(TextReader p_objReader, StyleSheet p_objStyle)
        {
            List<IElement> lstElements = new List<IElement>();
            string strHtml = Regex.Replace(p_objReader.ReadToEnd(), @"<(head|script|style)[^>]*>.*?</\1\s*>", string.Empty,
                                           RegexOptions.IgnoreCase | RegexOptions.Singleline);
            strHtml = Regex.Replace(strHtml, @"<\s*/?\s*(br|p|div|tr|li|h[1-6])\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            strHtml = Regex.Replace(strHtml, @"<[^>]*>", string.Empty);
            foreach (string strBlock in strHtml.Split('\n'))
            {
                string strText = Regex.Replace(WebUtility.HtmlDecode(strBlock), @"\s+", " ").Trim();
                if (strText.Length > 0)
                {
                    lstElements.Add(new Phrase(strText));
                }
            }
            return lstElements;
        }
    }
}
