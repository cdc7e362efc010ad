// Stands in for iTextSharp (namespace iTextSharp.text): the document, phrase, font, page size and image types that the
// PDF writer (003_ForensicMail) calls, with only the members it calls. Written from those callers; the document is
// drawn by MigraDocCore when its PdfWriter closes (see iTextSharp.text.pdf.cs).
using System.Collections.Generic;

namespace iTextSharp.text
{
    /// <summary>
    /// Content that can be added to a Document or to a table cell (a Phrase or a PdfPTable).
    /// </summary>
    public interface IElement
    {
    }

    /// <summary>
    /// A width and a height in points (1/72 inch).
    /// </summary>
    public class Rectangle
    {
        public Rectangle(float p_fWidth, float p_fHeight)
        {
            Width = p_fWidth;
            Height = p_fHeight;
        }

        public float Width { get; }
        public float Height { get; }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595f, 842f);
    }

    public class Font
    {
        public enum FontFamily
        {
            TIMES_ROMAN
        }

        public const int BOLD = 1;

        internal readonly FontFamily m_objFamily;
        internal readonly float m_fSize;
        internal readonly int m_iStyle;

        public Font(FontFamily p_objFamily, float p_fSize) : this(p_objFamily, p_fSize, 0)
        {
        }

        public Font(FontFamily p_objFamily, float p_fSize, int p_iStyle)
        {
            m_objFamily = p_objFamily;
            m_fSize = p_fSize;
            m_iStyle = p_iStyle;
        }
    }

    /// <summary>
    /// A run of text in one font.
    /// </summary>
    public class Phrase : IElement
    {
        internal readonly string m_strText;
        internal readonly Font m_objFont;

        public Phrase(string p_strText) : this(p_strText, new Font(Font.FontFamily.TIMES_ROMAN, 12f))
        {
        }

        public Phrase(string p_strText, Font p_objFont)
        {
            m_strText = p_strText ?? string.Empty;
            m_objFont = p_objFont;
        }
    }

    /// <summary>
    /// The pages' content, in the order added; written out by the PdfWriter bound to it when the document closes.
    /// </summary>
    public class Document
    {
        internal readonly List<IElement> m_lstElements = new List<IElement>();
        internal readonly Rectangle m_objPageSize;
        internal readonly float m_fMarginLeft, m_fMarginRight, m_fMarginTop, m_fMarginBottom;
        internal pdf.PdfWriter m_objWriter;

        public Document() : this(PageSize.A4, 36f, 36f, 36f, 36f)
        {
        }

        public Document(Rectangle p_objPageSize, float p_fMarginLeft, float p_fMarginRight, float p_fMarginTop, float p_fMarginBottom)
        {
            m_objPageSize = p_objPageSize;
            m_fMarginLeft = p_fMarginLeft;
            m_fMarginRight = p_fMarginRight;
            m_fMarginTop = p_fMarginTop;
            m_fMarginBottom = p_fMarginBottom;
        }

        /// <summary>
        /// Content is kept until Close, so there is nothing to open.
        /// </summary>
        public void Open()
        {
        }

        public bool Add(IElement p_objElement)
        {
            m_lstElements.Add(p_objElement);
            return true;
        }

        public void Close()
        {
            if (m_objWriter != null)
            {
                m_objWriter.Close();
            }
        }
    }

    /// <summary>
    /// A picture read from a file, with the size and lower-left position (points) it is drawn at.
    /// </summary>
    public class Image : Rectangle
    {
        internal readonly byte[] m_arrData;
        internal float m_fX, m_fY;

        private Image(byte[] p_arrData, float p_fWidth, float p_fHeight) : base(p_fWidth, p_fHeight)
        {
            m_arrData = p_arrData;
            ScaledWidth = p_fWidth;
            ScaledHeight = p_fHeight;
        }

        public float ScaledWidth { get; private set; }
        public float ScaledHeight { get; private set; }

        public static Image GetInstance(string p_strFilePath)
        {
            byte[] arrData = System.IO.File.ReadAllBytes(p_strFilePath);
            SixLabors.ImageSharp.IImageInfo objInfo = SixLabors.ImageSharp.Image.Identify(arrData);
            return new Image(arrData, objInfo.Width, objInfo.Height);
        }

        /// <summary>
        /// Scales the image, keeping its proportions, to the largest size that fits in the given box.
        /// </summary>
        public void ScaleToFit(float p_fWidth, float p_fHeight)
        {
            float fFactor = System.Math.Min(p_fWidth / Width, p_fHeight / Height);
            ScaledWidth = Width * fFactor;
            ScaledHeight = Height * fFactor;
        }

        public void SetAbsolutePosition(float p_fX, float p_fY)
        {
            m_fX = p_fX;
            m_fY = p_fY;
        }
    }
}
