// Stands in for Adobe Acrobat's COM automation (Interop.Acrobat: AcroExch.PDDoc, AcroExch.Rect).
// Page count and size come from PdfPig; CopyToClipboard renders with poppler's pdftoppm.
// Interaction.CreateObject under Mono makes a non-abstract class whose [ProgId] fits, so the creatable types are classes.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UglyToad.PdfPig;

namespace Acrobat
{
    [ProgId("AcroExch.PDDoc")]
    public class CAcroPDDoc
    {
        private string path;
        private PdfDocument doc;

        /// <summary>Returns -1 when the file opens as a PDF, 0 when it does not.</summary>
        public int Open(string szFullPath)
        {
            try
            {
                doc = PdfDocument.Open(szFullPath);
                path = Path.GetFullPath(szFullPath);
                return -1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public int GetNumPages()
        {
            return doc.NumberOfPages;
        }

        /// <summary>nPage is zero-based.</summary>
        public object AcquirePage(int nPage)
        {
            var page = doc.GetPage(nPage + 1);
            return new CAcroPDPage(path, nPage, page.Width, page.Height);
        }

        public void Close()
        {
            if (doc != null)
            {
                doc.Dispose();
                doc = null;
            }
        }
    }

    public class CAcroPDPage
    {
        private readonly string path;
        private readonly int nPage;
        private readonly double width, height;

        /// <summary>
        /// The bitmap of the last CopyToClipboard. Mono's clipboard may not hand an image to another thread,
        /// so callers read it here when Clipboard.GetImage gives nothing.
        /// </summary>
        public static Bitmap LastCopied { get; private set; }

        internal CAcroPDPage(string path, int nPage, double width, double height)
        {
            this.path = path;
            this.nPage = nPage;
            this.width = width;
            this.height = height;
        }

        /// <summary>Page size in PDF points.</summary>
        public object GetSize()
        {
            return new CAcroPoint { x = (short)Math.Round(width), y = (short)Math.Round(height) };
        }

        /// <summary>
        /// Renders the page at 72*nZoom/100 dpi, crops to rect (pixels at that zoom, shifted by the origin)
        /// and puts the image on the clipboard. False when pdftoppm fails.
        /// </summary>
        public bool CopyToClipboard(CAcroRect rect, short nXOrigin, short nYOrigin, short nZoom)
        {
            string dir = Path.Combine(Path.GetTempPath(), "acro" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string dpi = (72.0 * nZoom / 100).ToString(CultureInfo.InvariantCulture);
                int x = Math.Min(rect.Left, rect.right) + nXOrigin, y = Math.Min(rect.Top, rect.bottom) + nYOrigin;
                int w = Math.Abs(rect.right - rect.Left), h = Math.Abs(rect.bottom - rect.Top);
                var psi = new ProcessStartInfo("pdftoppm", string.Format(
                    "-f {0} -l {0} -r {1} -x {2} -y {3} -W {4} -H {5} -png -singlefile \"{6}\" \"{7}\"",
                    nPage + 1, dpi, x, y, w, h, path, Path.Combine(dir, "p")))
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true
                };
                using (var p = Process.Start(psi))
                {
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    string png = Path.Combine(dir, "p.png");
                    if (p.ExitCode != 0 || !File.Exists(png))
                        return false;
                    Bitmap bmp;
                    using (var fromFile = new Bitmap(png))
                        bmp = new Bitmap(fromFile);
                    LastCopied = bmp;
                }
                try
                {
                    Clipboard.SetImage(LastCopied);
                }
                catch (Exception)
                {
                    // no clipboard (no display or not STA): LastCopied still holds the image
                }
                return true;
            }
            finally
            {
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }
    }

    [ProgId("AcroExch.Rect")]
    public class CAcroRect
    {
        public short Left { get; set; }
        public short right { get; set; }
        public short Top { get; set; }
        public short bottom { get; set; }
    }

    public class CAcroPoint
    {
        public short x { get; set; }
        public short y { get; set; }
    }
}
