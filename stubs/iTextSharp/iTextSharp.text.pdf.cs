// Stands in for iTextSharp (namespace iTextSharp.text.pdf): the writer, table and cell types that the PDF writer
// (003_ForensicMail) calls, and the reader, stamper, content and graphic-state types of its watermark method, with only
// the members it calls. Written from those callers. The drawing is handed on to MigraDocCore (a document's text and
// tables) and to PdfSharpCore with ImageSharp (a watermark image over the pages of an existing PDF).
using System.Collections.Generic;
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace iTextSharp.text.pdf
{
    /// <summary>
    /// Binds a Document to the stream its PDF is written to.
    /// </summary>
    public class PdfWriter
    {
        /// <summary>
        /// The installed TrueType family drawn for Font.FontFamily.TIMES_ROMAN: Times New Roman where PdfSharpCore's
        /// font resolver finds it, else DejaVu Serif (Debian's fonts-dejavu-core).
        /// </summary>
        private static readonly string s_strSerifFamily =
            new PdfSharpCore.Utils.FontResolver { NullIfFontNotFound = true }.ResolveTypeface("Times New Roman", false, false) != null
                ? "Times New Roman" : "DejaVu Serif";

        private text.Document m_objDocument;
        private Stream m_objStream;

        public static PdfWriter GetInstance(text.Document p_objDocument, Stream p_objStream)
        {
            PdfWriter objWriter = new PdfWriter();
            objWriter.m_objDocument = p_objDocument;
            objWriter.m_objStream = p_objStream;
            p_objDocument.m_objWriter = objWriter;
            return objWriter;
        }

        /// <summary>
        /// Lays the document's content out on pages with MigraDocCore, writes the PDF to the stream and closes it.
        /// Later calls do nothing.
        /// </summary>
        public void Close()
        {
            Stream objStream = m_objStream;
            if (objStream == null)
            {
                return;
            }
            m_objStream = null;
            using (objStream)
            {
                MigraDocCore.DocumentObjectModel.Document objDoc = new MigraDocCore.DocumentObjectModel.Document();
                Section objSection = objDoc.AddSection();
                objSection.PageSetup.PageWidth = Unit.FromPoint(m_objDocument.m_objPageSize.Width);
                objSection.PageSetup.PageHeight = Unit.FromPoint(m_objDocument.m_objPageSize.Height);
                objSection.PageSetup.LeftMargin = Unit.FromPoint(m_objDocument.m_fMarginLeft);
                objSection.PageSetup.RightMargin = Unit.FromPoint(m_objDocument.m_fMarginRight);
                objSection.PageSetup.TopMargin = Unit.FromPoint(m_objDocument.m_fMarginTop);
                objSection.PageSetup.BottomMargin = Unit.FromPoint(m_objDocument.m_fMarginBottom);
                double dblWidth = m_objDocument.m_objPageSize.Width - m_objDocument.m_fMarginLeft - m_objDocument.m_fMarginRight;

                foreach (IElement objElement in m_objDocument.m_lstElements)
                {
                    if (objElement is Phrase)
                    {
                        AddPhrase(objSection.AddParagraph(), (Phrase)objElement);
                    }
                    else if (objElement is PdfPTable)
                    {
                        AddTable(objSection.AddTable(), (PdfPTable)objElement, dblWidth);
                    }
                }

                PdfDocumentRenderer objRenderer = new PdfDocumentRenderer(true);
                objRenderer.Document = objDoc;
                objRenderer.RenderDocument();
                objRenderer.PdfDocument.Save(objStream, false);
            }
        }

        private static void AddPhrase(Paragraph p_objParagraph, Phrase p_objPhrase)
        {
            FormattedText objText = p_objParagraph.AddFormattedText(p_objPhrase.m_strText);
            objText.Font.Name = s_strSerifFamily;
            objText.Font.Size = Unit.FromPoint(p_objPhrase.m_objFont.m_fSize);
            objText.Font.Bold = (p_objPhrase.m_objFont.m_iStyle & text.Font.BOLD) != 0;
        }

        /// <summary>
        /// Fills the table row by row, as many cells a row as the table has columns, the columns sharing the width.
        /// </summary>
        private static void AddTable(Table p_objTable, PdfPTable p_objPdfPTable, double p_dblWidth)
        {
            Row objRow = null;
            p_objTable.Borders.Width = 0.5;
            for (int i = 0; i < p_objPdfPTable.m_iColumns; i++)
            {
                p_objTable.AddColumn(Unit.FromPoint(p_dblWidth / p_objPdfPTable.m_iColumns));
            }
            for (int i = 0; i < p_objPdfPTable.m_lstCells.Count; i++)
            {
                if (i % p_objPdfPTable.m_iColumns == 0)
                {
                    objRow = p_objTable.AddRow();
                }
                foreach (IElement objElement in p_objPdfPTable.m_lstCells[i].m_lstElements)
                {
                    if (objElement is Phrase)
                    {
                        AddPhrase(objRow.Cells[i % p_objPdfPTable.m_iColumns].AddParagraph(), (Phrase)objElement);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A table of a fixed number of columns, filled cell by cell, left to right.
    /// </summary>
    public class PdfPTable : IElement
    {
        internal readonly int m_iColumns;
        internal readonly List<PdfPCell> m_lstCells = new List<PdfPCell>();

        public PdfPTable(int p_iColumns)
        {
            m_iColumns = p_iColumns;
        }

        /// <summary>
        /// False while rows are still being added; the table is laid out only once it is closed with its document.
        /// </summary>
        public bool Complete { get; set; }

        public void AddCell(PdfPCell p_objCell)
        {
            m_lstCells.Add(p_objCell);
        }
    }

    public class PdfPCell
    {
        internal readonly List<IElement> m_lstElements = new List<IElement>();

        public PdfPCell()
        {
        }

        public PdfPCell(Phrase p_objPhrase)
        {
            m_lstElements.Add(p_objPhrase);
        }

        public void AddElement(IElement p_objElement)
        {
            m_lstElements.Add(p_objElement);
        }
    }

    /// <summary>
    /// An existing PDF file, opened with PdfSharpCore.
    /// </summary>
    public class PdfReader
    {
        internal readonly PdfDocument m_objPdf;

        public PdfReader(string p_strFilePath)
        {
            m_objPdf = PdfSharpCore.Pdf.IO.PdfReader.Open(p_strFilePath, PdfDocumentOpenMode.Modify);
        }

        public int NumberOfPages
        {
            get { return m_objPdf.PageCount; }
        }

        public Rectangle GetPageSize(int p_iPage)
        {
            PdfRectangle objBox = m_objPdf.Pages[p_iPage - 1].MediaBox;
            return new Rectangle((float)objBox.Width, (float)objBox.Height);
        }

        public Rectangle GetPageSizeWithRotation(int p_iPage)
        {
            Rectangle objSize = GetPageSize(p_iPage);
            return m_objPdf.Pages[p_iPage - 1].Rotate % 180 == 0 ? objSize : new Rectangle(objSize.Height, objSize.Width);
        }

        public void Close()
        {
            m_objPdf.Dispose();
        }
    }

    /// <summary>
    /// Draws over the pages of a PdfReader's document and writes the result to a stream when closed.
    /// </summary>
    public class PdfStamper
    {
        private readonly PdfReader m_objReader;
        private readonly Stream m_objStream;
        private readonly List<PdfContentByte> m_lstContents = new List<PdfContentByte>();

        public PdfStamper(PdfReader p_objReader, Stream p_objStream)
        {
            m_objReader = p_objReader;
            m_objStream = p_objStream;
        }

        public PdfContentByte GetOverContent(int p_iPage)
        {
            PdfPage objPage = m_objReader.m_objPdf.Pages[p_iPage - 1];
            PdfContentByte objContent = new PdfContentByte(XGraphics.FromPdfPage(objPage, XGraphicsPdfPageOptions.Append), objPage.Height.Point);
            m_lstContents.Add(objContent);
            return objContent;
        }

        public void Close()
        {
            foreach (PdfContentByte objContent in m_lstContents)
            {
                objContent.m_objGraphics.Dispose();
            }
            m_objReader.m_objPdf.Save(m_objStream, true);
        }
    }

    public class PdfGState
    {
        public float FillOpacity { get; set; } = 1f;
    }

    /// <summary>
    /// The drawing surface over one page; positions are in points from the page's lower-left corner.
    /// </summary>
    public class PdfContentByte
    {
        internal readonly XGraphics m_objGraphics;
        private readonly double m_dblPageHeight;
        private float m_fOpacity = 1f;

        internal PdfContentByte(XGraphics p_objGraphics, double p_dblPageHeight)
        {
            m_objGraphics = p_objGraphics;
            m_dblPageHeight = p_dblPageHeight;
        }

        public void SetGState(PdfGState p_objGState)
        {
            m_fOpacity = p_objGState.FillOpacity;
        }

        /// <summary>
        /// Draws the image at its position and scaled size, its pixels made as transparent as the graphic state says.
        /// </summary>
        public void AddImage(text.Image p_objImage)
        {
            byte[] arrData;
            using (Image<Rgba32> objPicture = SixLabors.ImageSharp.Image.Load<Rgba32>(p_objImage.m_arrData))
            using (MemoryStream objPng = new MemoryStream())
            {
                objPicture.Mutate(x => x.Opacity(m_fOpacity));
                objPicture.SaveAsPng(objPng);
                arrData = objPng.ToArray();
            }
            XImage objXImage = XImage.FromStream(() => new MemoryStream(arrData));
            m_objGraphics.DrawImage(objXImage, p_objImage.m_fX, m_dblPageHeight - p_objImage.m_fY - p_objImage.ScaledHeight,
                                    p_objImage.ScaledWidth, p_objImage.ScaledHeight);
        }
    }
}
