/*
 * Converts images to and from Base64 text. Both encoders re-save the image as JPEG before Base64,
 * so the string holds JPEG bytes whatever the source format was. Every method returns null instead
 * of throwing.
 */
using System;
using System.IO;

namespace WcfService_seldarex_i
{
    public class BmpBase64
    {
        public static string ImgToBase64String(string Imagefilename)
        {
            try
            {
                // The bitmap loaded from the file is disposed as soon as the encoded string is
                // built.
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(Imagefilename))
                    return ImgToBase64String(bmp);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public static string ImgToBase64String(System.Drawing.Bitmap bmp)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                Byte[] arr = new Byte[ms.Length];
                ms.Position = 0;
                // The stream is rewound to position 0 and then copied whole into a byte array
                // sized from ms.Length.
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        //Base64到Image的的方法如下： 
        public System.Drawing.Image Base64StringToImage(String strbase64)
        {
            try
            {
                // Unlike the two encoders, this decoder is an instance method.
                Byte[] b = Convert.FromBase64String(strbase64);
                // The stream stays open, because an Image made by FromStream needs its stream for
                // as long as the image is used.
                MemoryStream ms = new MemoryStream(b);
                return System.Drawing.Image.FromStream(ms);
            }
            catch (Exception e)
            {
                return null;
            }
        }
    }
}
