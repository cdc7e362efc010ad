// Stands in for NReco.PdfGenerator's HtmlToPdfConverter (commercial; no registry serves it): GeneratePdf hands the HTML
// (and an optional cover page) to the wkhtmltopdf program (Debian package wkhtmltopdf), run headless with
// QT_QPA_PLATFORM=offscreen on files in a folder of its own under the temp folder, and returns the PDF's bytes.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace NReco.PdfGenerator
{
    public class HtmlToPdfConverter
    {
        /// <summary>Returns the bytes of a PDF of p_strHtml, after a cover page of p_strCoverHtml unless that is null or empty.</summary>
        public byte[] GeneratePdf(string p_strHtml, string p_strCoverHtml)
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "HtmlToPdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            try
            {
                string strPdfPath = Path.Combine(strFolder, "page.pdf");
                StringBuilder strArguments = new StringBuilder("--quiet --encoding utf-8 ");
                if (!string.IsNullOrEmpty(p_strCoverHtml))
                {
                    string strCoverPath = Path.Combine(strFolder, "cover.html");
                    File.WriteAllText(strCoverPath, p_strCoverHtml, Encoding.UTF8);
                    strArguments.Append("cover \"" + strCoverPath + "\" ");
                }
                string strHtmlPath = Path.Combine(strFolder, "page.html");
                File.WriteAllText(strHtmlPath, p_strHtml ?? string.Empty, Encoding.UTF8);
                strArguments.Append("\"" + strHtmlPath + "\" \"" + strPdfPath + "\"");

                ProcessStartInfo objStartInfo = new ProcessStartInfo("wkhtmltopdf", strArguments.ToString());
                objStartInfo.UseShellExecute = false;
                objStartInfo.CreateNoWindow = true;
                objStartInfo.RedirectStandardError = true;
                objStartInfo.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
                string strError;
                using (Process objProcess = Process.Start(objStartInfo))
                {
                    strError = objProcess.StandardError.ReadToEnd();
                    objProcess.WaitForExit();
                }
                // wkhtmltopdf exits with 1 on mere warnings, so the written file decides.
                if (!File.Exists(strPdfPath) || new FileInfo(strPdfPath).Length == 0)
                {
                    throw new InvalidOperationException("wkhtmltopdf made no PDF: " + strError);
                }
                return File.ReadAllBytes(strPdfPath);
            }
            finally
            {
                Directory.Delete(strFolder, true);
            }
        }
    }
}
