using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;

namespace DorneRo
{
    /// <summary>
    /// 内存画图,emf,wmf保存类
    /// </summary>
    public class MyMetafile
    {
        Metafile meta;
        MemoryStream ms = new MemoryStream();
        /// <summary>
        /// emf存保流,一般在meta=null时访问
        /// </summary>
        public Metafile Meta
        {
            get
            {
                return meta;
            }

            private set
            {
                meta = value;
            }
        }
        /// <summary>
        /// dsrwf内存流属性,当存储emf,访问
        /// </summary>
        public MemoryStream Ms
        {
            get
            {
                return ms;
            }

            private set
            {
                ms = value;
            }
        }

        /// <summary>
        /// 执行画图
        /// </summary>
        /// <param name="metafileWidth">Emf宽</param>
        /// <param name="metafileHeight">Emf高</param>
        /// <returns></returns>
        public Graphics graphics(int metafileWidth, int metafileHeight)
        {
            // The bitmap only supplies a reference device context for the metafile frame, which is
            // measured in pixels.
            Bitmap bmp = new Bitmap(metafileWidth, metafileHeight);
            Graphics g = Graphics.FromImage(bmp);
            IntPtr hDC = g.GetHdc();
            // EmfPlusOnly records only GDI+ records. The HDC is released once the metafile holds
            // its own reference.
            Meta = new Metafile(hDC, new Rectangle(0, 0, metafileWidth, metafileHeight), MetafileFrameUnit.Pixel, EmfType.EmfPlusOnly);
            g.ReleaseHdc();
            g.Dispose();
            bmp.Dispose();

            // Recording ends when the returned Graphics is disposed, so dispose it before saving
            // Meta.
            return Graphics.FromImage(Meta);
        }

        /// <summary>
        /// 保存内存画图为Emf保存meta
        /// </summary>
        /// <param name="file">内存画图</param>
        /// <param name="emfName">保存文件名</param>
        public static void SaveMetafile(Metafile file, string emfName)
        {
            // After GetHenhmetafile, the Metafile object cannot be used again; the handle and the
            // copy's handle are freed after the disk copy.
            IntPtr emf = file.GetHenhmetafile();
            DeleteEnhMetaFile(CopyEnhMetaFile(emf, emfName));
            DeleteEnhMetaFile(emf);
        }

        /// <summary>
        /// 拷贝Emf文件到磁盘
        /// </summary>
        /// <param name="hemfSrc"></param>
        /// <param name="lpszFile"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CopyEnhMetaFile(
            IntPtr hemfSrc, string lpszFile);


        /// <summary>
        /// 释放内存Emf文件到磁盘
        /// </summary>
        /// <param name="hemf"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteEnhMetaFile(
            IntPtr hemf);
    }
}
