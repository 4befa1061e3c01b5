/*
 * Extracts the plain text of every page of a PDF with iTextSharp, keyed by 1-based page number,
 * and reports progress through Onpdftotext. After the last page a completion message is sent with
 * page and total both 0. Any exception is shown in a message box instead of thrown, so callers get
 * the pages read before the failure. The reader is closed in finally.
 */
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace paipu_seldarex.upzhupupdf
{
    class PdfToText
    {
        public event PdfToText.pdftotext Onpdftotext;
        public Dictionary<int, string> GetPdftext(string filepath)
        {
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            PdfReader pdfReader = null;
            try
            {
                pdfReader = new PdfReader(filepath);
                int numberOfPages = pdfReader.NumberOfPages;
                string text = string.Empty;
                for (int i = 1; i <= numberOfPages; i++)
                {
                    // A new strategy for each page keeps earlier pages' text out of the result,
                    // since a strategy accumulates what it is fed.
                    ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                    text = PdfTextExtractor.GetTextFromPage(pdfReader, i, strategy);
                    dictionary.Add(i, text);
                    if (this.Onpdftotext != null)
                    {
                        this.Onpdftotext(string.Concat(new string[]
                        {
                            "正在获取PDF第",
                            i.ToString(),
                            "/",
                            numberOfPages.ToString(),
                            "页。"
                        }), i, numberOfPages);
                    }
                }
                if (this.Onpdftotext != null)
                {
                    this.Onpdftotext("PDF内容获取完毕！", 0, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }
            return dictionary;
        }
        /// <summary>
        /// tishi is the display message; page and pages are the current page and the total, or 0
        /// and 0 on completion.
        /// </summary>
        public delegate void pdftotext(string tishi, int page, int pages);
    }
}
