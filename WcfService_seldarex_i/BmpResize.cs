/*
 * Makes new bitmaps from an existing one. ResizeImage stretches the whole source onto a newW by
 * newH canvas with high-quality bicubic interpolation, so the aspect ratio changes when the sizes
 * differ. Cut copies a rectangle out of the source. Both return null on failure and leave the
 * source untouched, and the caller owns the returned bitmap and must dispose it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WcfService_seldarex_i
{
    public class BmpResize
    {
        /// <summary>
        /// 图片压缩
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="newW"></param>
        /// <param name="newH"></param>
        /// <param name="Mode"></param>
        /// <returns></returns>
        public static Bitmap ResizeImage(Bitmap bmp, int newW, int newH, int Mode)
        {
            try
            {
                Bitmap b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);

                // 插值算法的质量 
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The full source rectangle is mapped onto the full target rectangle, so nothing
                // is cropped or padded.
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();

                return b;
            }
            catch (Exception ex)
            {
                // On failure the exception text is appended to this log file in the temp folder,
                // and the method returns null.
                System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BmpResize.txt"),ex.ToString());
                return null;
            }
        }

        
        public static Bitmap Cut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;
            // Only start points at or past the right or bottom edge are rejected.
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            // A region that runs past the edge is clipped. For a 100-pixel-wide image, StartX 80
            // with iWidth 50 gives iWidth 20.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            try
            {
                // The copy is 24-bit RGB, so any transparency in the source is dropped.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bmpOut);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return bmpOut;
            }
            catch
            {
                return null;
            }
        }
    }
}
