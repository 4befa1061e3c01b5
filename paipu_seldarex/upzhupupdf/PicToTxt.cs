using System.Drawing;
using System.Net;
using System.Web;
using Tesseract;
using WcfService_seldarex_i;

namespace paipu_seldarex.upzhupupdf
{
    internal class PicToTxt
    {
        private TesseractEngine ocr;

        private Page page;

        public PicToTxt()
        {
        }

        public string GetTxt(Bitmap bit, bool IsShupai = false)
        {
            // The Base64 image is URL-encoded before being placed in the request. IsShupai is
            // passed through unchanged. Not HttpUtility: under Mono, loading System.Web makes WCF
            // read its client endpoints from web.config, and ConSer can no longer connect.
            string img = WebUtility.UrlEncode(BmpBase64.ImgToBase64String(bit));
            return Baidu_TongyongPicToTxt.GetTxt(new BaiduImgToSer
            {
                image = img
            }, IsShupai);
        }
        public void Dispose()
        {
            if (this.page != null)
            {
                this.page.Dispose();
            }
        }
    }
}
