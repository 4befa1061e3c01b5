/*
 * Checks the PDF upload flow and its parts. These cover page rendering, text extraction, OCR,
 * image cropping and the chunked upload through UpfileForm. Every test shares one PDF, built by
 * hand in Pdf. Page 1 has a Helvetica text layer and page 2 is only a JPEG of Chinese text, so
 * page 1 is tested as extracted text and page 2 through OCR. xUnit builds a new instance for each
 * test, so the constructor and Dispose switch the working directory and restore it around each
 * test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using paipu_seldarex.upzhupupdf;
using WcfService_seldarex_i;
using Xunit;
using static paipu_seldarex.Tests.Caozuo;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 开通网谱：PDF转图片、取文字、文字识别、分块上传
    /// </summary>
    public class PdfTests : IDisposable
    {
        /// <summary>
        /// The PDF is built once and reused by every test in the class.
        /// </summary>
        private static string pdf;
        private readonly string cwd = Environment.CurrentDirectory;

        public PdfTests()
        {
            // PdfToImg writes tempimg\ under the current directory
            Environment.CurrentDirectory = Path.GetTempPath();
            Fuwuqijia.Start();
            // The OCR endpoint is pointed at a local port one above Fuwuqijia.Port.
            Baidu_TongyongPicToTxt.Dizhi = "http://127.0.0.1:" + (Fuwuqijia.Port + 1) + "/rest/2.0/ocr/v1/general_basic";
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
        }

        /// <summary>
        /// 两行印刷体汉字的图片
        /// </summary>
        private static Bitmap Hanzitu()
        {
            // The image is 800x600 with a white background. It holds two 64-pixel lines of text at
            // y = 150 and y = 330, so OCR reads two lines from top to bottom.
            Bitmap b = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(b))
            using (Font f = new Font("WenQuanYi Micro Hei", 64, GraphicsUnit.Pixel))
            {
                g.Clear(Color.White);
                g.DrawString("张氏族谱", f, Brushes.Black, 120, 150);
                g.DrawString("世代相传", f, Brushes.Black, 120, 330);
            }
            return b;
        }

        /// <summary>
        /// 两页的PDF（400x300点）：第1页是文字，第2页只是一张汉字的图片
        /// </summary>
        private static string Pdf
        {
            get
            {
                // Later calls return the path of the file that was already written.
                if (pdf != null) return pdf;
                byte[] jpg;
                using (Bitmap b = Hanzitu())
                using (MemoryStream ms = new MemoryStream())
                {
                    // The JPEG bytes are embedded unchanged, because the DCTDecode filter takes
                    // JPEG data as it is.
                    b.Save(ms, ImageFormat.Jpeg);
                    jpg = ms.ToArray();
                }
                // This is a text block that sets Helvetica at 20 points and draws the line at (30,
                // 200).
                string wen = "BT /F1 20 Tf 30 200 Td (Zhang family book, volume one) Tj ET";
                // An image is drawn in a unit square. The matrix scales it to 400 by 300 so that
                // it fills the page, and q and Q save and restore the graphics state around it.
                string tu = "q 400 0 0 300 0 0 cm /Im1 Do Q";
                // This encoding writes one byte per character, so the string lengths used for
                // /Length and the xref offsets match the byte counts.
                Encoding e = Encoding.GetEncoding("iso-8859-1");
                // The element at index i is written as object i + 1. So "2 0 R" means the Pages
                // entry at index 1, and the page contents are objects 7 and 8.
                var dx = new List<byte[]>
                {
                    e.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"),
                    e.GetBytes("<< /Type /Pages /Kids [3 0 R 5 0 R] /Count 2 >>"),
                    e.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 400 300] /Resources << /Font << /F1 4 0 R >> >> /Contents 7 0 R >>"),
                    e.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"),
                    e.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 400 300] /Resources << /XObject << /Im1 6 0 R >> >> /Contents 8 0 R >>"),
                    e.GetBytes("<< /Type /XObject /Subtype /Image /Width 800 /Height 600 /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpg.Length + " >>\nstream\n")
                        .Concat(jpg).Concat(e.GetBytes("\nendstream")).ToArray(),
                    e.GetBytes("<< /Length " + wen.Length + " >>\nstream\n" + wen + "\nendstream"),
                    e.GetBytes("<< /Length " + tu.Length + " >>\nstream\n" + tu + "\nendstream"),
                    // not referenced: makes the file go up in more than one chunk
                    e.GetBytes("<< /Length 70000 >>\nstream\n" + new string('0', 70000) + "\nendstream"),
                };
                MemoryStream pd = new MemoryStream();
                Action<string> xie = s => { byte[] b = e.GetBytes(s); pd.Write(b, 0, b.Length); };
                xie("%PDF-1.4\n");
                var weizhi = new List<long>();
                for (int i = 0; i < dx.Count; i++)
                {
                    // Each object's byte offset is recorded before its header, because the xref
                    // table points to where "N 0 obj" begins.
                    weizhi.Add(pd.Position);
                    xie((i + 1) + " 0 obj\n");
                    pd.Write(dx[i], 0, dx[i].Length);
                    xie("\nendobj\n");
                }
                long xref = pd.Position;
                // The count is one more than the number of objects, because entry 0 is the
                // required free entry at the head of the list.
                xie("xref\n0 " + (dx.Count + 1) + "\n0000000000 65535 f \n");
                // Each entry is exactly 20 bytes: a 10-digit offset, a space, a 5-digit
                // generation, " n" and a space, then a newline.
                foreach (long w in weizhi) xie(w.ToString("D10") + " 00000 n \n");
                // startxref gives the byte offset of the "xref" keyword, which was captured before
                // it was written.
                xie("trailer\n<< /Size " + (dx.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                pdf = Path.Combine(Path.GetTempPath(), "seldarex_test_" + Guid.NewGuid().ToString("N") + ".pdf");
                File.WriteAllBytes(pdf, pd.ToArray());
                return pdf;
            }
        }

        [Fact]
        public void Kaitong_Wangpu_Uploads_Pdf_Pages_And_Their_Texts()
        {
            Fuwuqijia.Denglu();
            // 用户已开着的Acrobat：一个名为Acrobat的进程
            string acrobat = Path.Combine(Path.GetTempPath(), "yonghu_" + Guid.NewGuid().ToString("N"), "Acrobat");
            Directory.CreateDirectory(Path.GetDirectoryName(acrobat));
            File.Copy("/bin/sleep", acrobat);
            Process yonghu = Process.Start(acrobat, "300");
            UpfileForm uf = new UpfileForm();
            uf.Show();
            Kongjian<TextBox>(uf, "pdftextBox").Text = Pdf;
            Kongjian<TextBox>(uf, "juanmingtextBox").Text = "卷一";
            Kongjian<NumericUpDown>(uf, "zhengwennumericUpDown").Value = 2;
            ComboBox pu = Kongjian<ComboBox>(uf, "zhupucomboBox");
            pu.SelectedIndex = pu.FindStringExact("张氏族谱");
            Button kaishi = Kongjian<Button>(uf, "kaishibutton");
            Label tishi = Kongjian<Label>(uf, "tishilabel");
            kaishi.PerformClick();
            // Right after the click, the message is still empty and the button is disabled,
            // because the work goes on in the background.
            Assert.Equal("", tishi.Text);
            Assert.False(kaishi.Enabled);
            Assert.True(Fuwuqijia.Until(() => kaishi.Enabled, 120));
            Assert.Equal("上传完毕！", tishi.Text);
            Assert.NotNull(Kongjian<PictureBox>(uf, "yemapictureBox").Image);

            // The upload folder for this PDF is the service's Shangchuan folder plus the Pdfid.
            string mulu = Path.Combine(Fuwuqijia.Start().Fuwu.Shangchuan, uf.Pdfguanli.Pdfid.ToString());
            // The file must arrive byte for byte. The 70000-byte filler object makes it span more
            // than one chunk, and no .part file may be left behind.
            Assert.Equal(File.ReadAllBytes(Pdf), File.ReadAllBytes(Path.Combine(mulu, "yuanwen.pdf")));
            // Page 1 gets its text from the text layer. Page 2 has no text layer, so its text must
            // come from OCR.
            Assert.Contains("Zhang family book", File.ReadAllText(Path.Combine(mulu, "1.txt")));
            Assert.Contains("族谱", File.ReadAllText(Path.Combine(mulu, "2.txt")));
            using (Bitmap b = new Bitmap(Path.Combine(mulu, "2.jpg")))
                Assert.Equal(new Size(600, 450), b.Size);
            Assert.Contains("卷一", File.ReadAllText(Path.Combine(mulu, "xinxi.json")));
            Assert.Contains("\"Zhupuid\":1,", File.ReadAllText(Path.Combine(mulu, "xinxi.json")));
            Assert.Empty(Directory.GetFiles(mulu, "*.part"));
            uf.Close();
            Assert.False(yonghu.WaitForExit(500));
            yonghu.Kill();
            Directory.Delete(Path.GetDirectoryName(acrobat), true);
        }

        [Fact]
        public void Kaitong_Refuses_No_File_And_Page_Beyond_Pdf()
        {
            UpfileForm uf = new UpfileForm();
            uf.Show();
            Button kaishi = Kongjian<Button>(uf, "kaishibutton");
            Label tishi = Kongjian<Label>(uf, "tishilabel");
            kaishi.PerformClick();
            Assert.Equal("请选择PDF文件！", tishi.Text);

            Kongjian<TextBox>(uf, "pdftextBox").Text = Pdf;
            Kongjian<TextBox>(uf, "juanmingtextBox").Text = "卷一";
            Kongjian<NumericUpDown>(uf, "suoyinnumericUpDown").Value = 3;
            kaishi.PerformClick();
            // The value 3 is checked against the real page count of 2 before any work starts. The
            // button stays enabled and Pdfguanli stays null.
            Assert.Equal("页码超出PDF的页数（共2页）！", tishi.Text);
            Assert.True(kaishi.Enabled);
            Assert.Null(uf.Pdfguanli);
            uf.Close();
        }

        [Fact]
        public void PdfToImg_Corrects_Page_Range()
        {
            PdfToImg p = new PdfToImg(Pdf) { Zhupuid = 9, Pdfs = 8 };
            // A range of 0 to 0 means every page, so both pages are converted.
            Assert.Equal(2, p.Pdf2Image(0, 0, null).Count);
            List<string> l = p.Pdf2Image(2, 99, ImageFormat.Jpeg);
            // An end of 99 is cut to the last page, which leaves only page 2. Its file name ends
            // in 2.jpg.
            Assert.EndsWith("2.jpg", Assert.Single(l));
            // A start greater than the end is rejected with an ArgumentException.
            Assert.Throws<ArgumentException>(() => p.Pdf2Image(2, 1, null));
            Bitmap b = Assert.Single(p.ConvertPdf2Image(1, 1, null, 1.0));
            // At scale 1.0 there is one pixel per point, so page 1 is 400x300 pixels.
            Assert.Equal(new Size(400, 300), b.Size);
            p.Dispose();
        }

        [Fact]
        public void PdfToText_Gives_Each_Page_Its_Text()
        {
            PdfToText t = new PdfToText();
            var jindu = new List<string>();
            t.Onpdftotext += (tishi, ye, zong) => jindu.Add(ye + "/" + zong);
            Dictionary<int, string> d = t.GetPdftext(Pdf);
            Assert.Equal(new[] { 1, 2 }, d.Keys.OrderBy(k => k));
            Assert.Contains("Zhang family book", d[1]);
            Assert.Equal("", d[2].Trim());
            // Progress is reported as page/total for each page, then once more as 0/0 at the end.
            Assert.Equal(new[] { "1/2", "2/2", "0/0" }, jindu);
        }

        [Fact]
        public void Ocr_Answer_Error_Msg_And_Shupai_Reverses_Lines()
        {
            // The base64 string sent here is not an image, and the returned text starts with the
            // service's error message.
            Assert.StartsWith("image format error", Baidu_TongyongPicToTxt.GetTxt(new BaiduImgToSer { image = "bm90IGFuIGltYWdl" }));
            string[] heng, shu;
            using (Bitmap b = Hanzitu())
            {
                heng = new PicToTxt().GetTxt(b).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                shu = new PicToTxt().GetTxt(b, true).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            }
            Assert.Equal(2, heng.Length);
            Assert.Contains("族谱", heng[0]);
            // Vertical mode gives the same lines in reverse order.
            Assert.Equal(heng.Reverse(), shu);
        }

        [Fact]
        public void BmpResize_Cut_Clips_To_The_Edge()
        {
            using (Bitmap b = new Bitmap(100, 50))
            {
                // The rectangle is clipped to the bitmap. x = 80 with width 50 on a width of 100
                // leaves 20, and y = 10 with height 100 on a height of 50 leaves 40.
                Assert.Equal(new Size(20, 40), BmpResize.Cut(b, 80, 10, 50, 100).Size);
                Assert.Equal(new Size(30, 20), BmpResize.Cut(b, 0, 0, 30, 20).Size);
                // A starting point on the right edge (x = 100) or the bottom edge (y = 50) leaves
                // nothing, so Cut returns null.
                Assert.Null(BmpResize.Cut(b, 100, 0, 10, 10));
                Assert.Null(BmpResize.Cut(b, 0, 50, 10, 10));
            }
            // A null bitmap also returns null.
            Assert.Null(BmpResize.Cut(null, 0, 0, 10, 10));
        }
    }
}
