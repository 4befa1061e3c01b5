/*
 * Has an Acrobat page copy the BoundRect area to the clipboard at NZoom, then reads that image
 * back into Remap. Set the properties before calling Copy2Clipboard; Remap stays null if the page
 * copy fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Acrobat;

namespace paipu_seldarex.upzhupupdf
{
    /// <summary>
    /// 让PDF页把BoundRect的部分按NZoom复制到剪贴板，再取回为Remap（在STA线程上运行）
    /// </summary>
    class Clips
    {
        public CAcroRect BoundRect { get; set; }
        public CAcroPDPage PdfPage { get; set; }
        public short NXOrigin { get; set; }
        public short NYOrigin { get; set; }
        public short NZoom { get; set; }
        public Bitmap Remap { get; private set; }
        public void Copy2Clipboard()
        {
            Remap = null;
            if (!PdfPage.CopyToClipboard(BoundRect, NXOrigin, NYOrigin, NZoom))
            {
                return;
            }
            Image img = null;
            // GetImage can throw, for example off an STA thread; the error is ignored so the
            // fallback below applies.
            try
            {
                img = Clipboard.GetImage();
            }
            catch (Exception)
            {
            }
            // Mono的剪贴板取不回图片，这时用页留下的那张
            Remap = new Bitmap(img ?? CAcroPDPage.LastCopied);
        }
    }
}
