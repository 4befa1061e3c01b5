/*
 * Renders a range of PDF pages to image files through the Acrobat COM objects and can load them
 * back as bitmaps. The constructor opens the document and records which Acrobat processes appeared
 * while it did so. Pdf2Image sizes each page by the zoom factor, runs Clips.Copy2Clipboard on an
 * STA thread, and reads clips.Remap. It passes a copy of that bitmap to Ondangqian and saves the
 * original through saveimg. ConvertPdf2Image reads the saved files back through maplist, and
 * Dispose comes last: it releases the COM objects and kills only the recorded processes.
 */
using Acrobat;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace paipu_seldarex.upzhupupdf
{
    public class PdfToImg
    {
        /// <summary>
        /// Zhupuid and Pdfs are used only to build the output folder name in saveimg, so they must
        /// be set before rendering.
        /// </summary>
        private int zhupuid;
        private int pdfs;
        private string pdfFilePath;
        private CAcroPDDoc pdfDoc;
        private CAcroPDPage pdfPage;
        private CAcroRect pdfRect;
        private CAcroPoint pdfPoint;
        private List<int> acrobatids;
        public int Zhupuid
        {
            get
            {
                return this.zhupuid;
            }
            set
            {
                this.zhupuid = value;
            }
        }
        public int Pdfs
        {
            get
            {
                return this.pdfs;
            }
            set
            {
                this.pdfs = value;
            }
        }
        /// <summary>
        /// Raised once per page, before the file is saved, with the 1-based page number and a clone
        /// of the bitmap; the clone belongs to the handler because saveimg disposes the original.
        /// </summary>
        public event PdfToImg.dangqianpdf Ondangqian;
        public PdfToImg(string pdfFilePath)
        {
            this.pdfFilePath = pdfFilePath;
            // Snapshot of the Acrobat processes already running, so Dispose leaves processes of
            // other documents or of the user alone.
            List<int> yiyou = Process.GetProcessesByName("Acrobat").Select(p => p.Id).ToList();
            try
            {
                // Any failure to create the COM object is rethrown as a plain Exception that keeps
                // the original message.
                this.pdfDoc = (CAcroPDDoc)Interaction.CreateObject("AcroExch.PDDoc", "");
            }
            catch (Exception ex)
            {
                throw new Exception("没有安装adobe acrobat 9 或以上版本！" + ex.Message);
            }
            // Acrobat processes that appeared while the document object was created were started
            // for it.
            this.acrobatids = Process.GetProcessesByName("Acrobat").Select(p => p.Id).Except(yiyou).ToList();
            // Open returns 0 when Acrobat cannot open the path, and that is reported as a missing
            // file.
            if (this.pdfDoc.Open(pdfFilePath) == 0)
            {
                throw new FileNotFoundException(string.Format("源文件{0}不存在！请检查文件路径！", pdfFilePath));
            }
        }
        public int Pages()
        {
            return this.pdfDoc.GetNumPages();
        }
        public List<string> Pdf2Image(int beginPageNum, int endPageNum, ImageFormat format, double zoom = 1.5)
        {
            // Bounds are clamped rather than rejected: with 3 pages, (0, 10) renders pages 1 to 3,
            // while (5, 0) clamps end to 3 and then throws because 5 > 3.
            if (beginPageNum <= 0)
            {
                beginPageNum = 1;
            }
            if (endPageNum > this.pdfDoc.GetNumPages() || endPageNum <= 0)
            {
                endPageNum = this.pdfDoc.GetNumPages();
            }
            if (beginPageNum > endPageNum)
            {
                throw new ArgumentException("参数\"beginPageNum\"必须小于\"endPageNum\"！");
            }
            if (format == null)
            {
                format = ImageFormat.Png;
            }
            if (zoom <= 0.0)
            {
                zoom = 1.0;
            }
            List<string> list = new List<string>();
            Clips clips = new Clips();
            for (int i = beginPageNum; i <= endPageNum; i++)
            {
                this.pdfPage = (CAcroPDPage)this.pdfDoc.AcquirePage(i - 1);
                this.pdfPoint = (CAcroPoint)this.pdfPage.GetSize();
                this.pdfRect = (CAcroRect)Interaction.CreateObject("AcroExch.Rect", "");
                // The pixel size is the page size scaled by zoom and truncated: a 612 x 792 page
                // at zoom 1.5 gives 918 x 1188, and NZoom becomes 150.
                int width = (int)(this.pdfPoint.x * zoom);
                int height = (int)(this.pdfPoint.y * zoom);
                this.pdfRect.Left = 0;
                this.pdfRect.right = (short)width;
                this.pdfRect.Top = 0;
                this.pdfRect.bottom = (short)height;
                clips.BoundRect = this.pdfRect;
                clips.PdfPage = this.pdfPage;
                clips.NXOrigin = 0;
                clips.NYOrigin = 0;
                clips.NZoom = (short)(100 * zoom);
                // The apartment state has to be requested before Start because it cannot change
                // afterwards; Join makes the page finish before clips.Remap is read and before the
                // shared clips object is reused for the next page.
                Thread thread = new Thread(new ThreadStart(clips.Copy2Clipboard));
                thread.TrySetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
                if (this.Ondangqian != null)
                {
                    this.Ondangqian(i, (Bitmap)clips.Remap.Clone());
                }
                list.Add(this.saveimg(clips.Remap, i, format));
            }
            return list;
        }
        public List<Bitmap> ConvertPdf2Image(int beginPageNum, int endPageNum, ImageFormat format, double zoom = 1.5)
        {
            // Pages go to disk first and maplist reads them back, so the returned list lines up
            // with the saved paths and may hold null entries.
            List<string> mappath = this.Pdf2Image(beginPageNum, endPageNum, format, zoom);
            return this.maplist(mappath);
        }
        public void Dispose()
        {
            try
            {
                // COM errors are swallowed here so that the process cleanup below still runs.
                this.pdfDoc.Close();
                if (this.pdfPoint != null) Marshal.ReleaseComObject(this.pdfPoint);
                if (this.pdfRect != null) Marshal.ReleaseComObject(this.pdfRect);
                if (this.pdfPage != null) Marshal.ReleaseComObject(this.pdfPage);
                Marshal.ReleaseComObject(this.pdfDoc);
            }
            catch (Exception)
            {
            }
            // This ends only the Acrobat processes started for this document.
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // A process that ends after GetProcesses throws on ProcessName.
                try
                {
                    if (process.ProcessName == "Acrobat" && this.acrobatids.Contains(process.Id))
                    {
                        process.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
        /// <summary>
        /// Writes tempimg\{Zhupuid}_{Pdfs}\{page}.jpg under the current directory in the given format, for
        /// example tempimg\12_3\5.jpg. An existing file is replaced, and the bitmap is disposed afterwards.
        /// </summary>
        private string saveimg(Bitmap map, int ipage, ImageFormat format)
        {
            string path = Environment.CurrentDirectory + "\\tempimg\\" + this.Zhupuid.ToString() + "_" + this.Pdfs.ToString() + "\\";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string imgpath = Path.Combine(path, ipage.ToString() + ".jpg");
            try
            {
                File.Delete(imgpath);
            }
            catch (Exception)
            {
            }
            // Saved through a stream: under Mono, Bitmap.Save(path) does not map the backslash path.
            using (FileStream fs = File.Create(imgpath))
            {
                map.Save(fs, format);
            }
            map.Dispose();
            return imgpath;
        }
        private List<Bitmap> maplist(List<string> mappath)
        {
            List<Bitmap> list = new List<Bitmap>();
            foreach (string current in mappath)
            {
                // The file is read wholly into memory and closed before decoding, so the saved
                // image is not left locked.
                FileStream fileStream = new FileStream(current, FileMode.Open, FileAccess.Read, FileShare.Read);
                Bitmap item;
                byte[] array = new byte[fileStream.Length];
                fileStream.Read(array, 0, array.Length);
                fileStream.Close();
                Stream stream = new MemoryStream(array);
                stream.Read(array, 0, array.Length);
                stream.Seek(0L, SeekOrigin.Begin);
                try
                {
                    // Copying into a new Bitmap detaches the result from the memory stream, which
                    // a stream-built Bitmap needs kept open, so the stream can then be closed.
                    using (Bitmap yuan = new Bitmap(stream))
                    {
                        item = new Bitmap(yuan);
                    }
                }
                catch (ArgumentNullException)
                {
                    item = null;
                }
                catch (ArgumentException)
                {
                    item = null;
                }
                finally
                {
                    stream.Close();
                }
                list.Add(item);
            }
            return list;
        }
        public delegate void dangqianpdf(int ipage, Bitmap map);
    }
}
