// Stands in for iTextSharp (itextsharp.dll): PdfReader and the page text extractor, reading through PdfPig.
using System;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace iTextSharp.text.pdf
{
    public class PdfReader
    {
        internal PdfDocument Doc;

        public PdfReader(string filename)
        {
            Doc = PdfDocument.Open(filename);
        }

        public int NumberOfPages
        {
            get { return Doc.NumberOfPages; }
        }

        public void Close()
        {
            Doc.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy
    {
    }

    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
    }

    public static class PdfTextExtractor
    {
        /// <summary>pageNumber is one-based. Text in content order, lines separated by \n.</summary>
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            return ContentOrderTextExtractor.GetText(reader.Doc.GetPage(pageNumber));
        }
    }
}
