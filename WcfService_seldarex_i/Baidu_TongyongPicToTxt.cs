/*
 * Sends an image to the text-recognition endpoint and turns the reply into plain text, one
 * recognised line per output line. The address is Dizhi plus a token fetched on each call, and the
 * JSON reply is parsed into BaiduRetrue.
 */
using System;
using System.Configuration;
using System.Linq;

namespace WcfService_seldarex_i
{
    public class Baidu_TongyongPicToTxt
    {
        /// <summary>
        /// 文字识别服务的地址：appSettings的OcrUrl，没有时为百度的地址
        /// </summary>
        public static string Dizhi = ConfigurationManager.AppSettings["OcrUrl"] ?? "https://aip.baidubce.com/rest/2.0/ocr/v1/general_basic";
        public static string GetTxt(BaiduImgToSer bs,bool Isshupai=false)
        {
            try
            {
                string myurl = Dizhi + "?access_token=" + Baidu_AccessTokenGet13yi.AccessToken;
                // Only image and url are posted from the request object; its language and flag
                // fields are not sent.
                string value = "image=" + bs.image + "&url=" + bs.url;
                zhuaquweb zw = new zhuaquweb();
                string json = zw.PostHtlmCode(myurl, value, "text/xml");
                BaiduRetrue br = JsonHelper.JsonDeserialize<BaiduRetrue>(json);
                // When Isshupai is true, the recognised lines are joined in reverse order.
                if(Isshupai && br.words_result != null)
                    br.words_result.Reverse();
                // An error message is returned in place of the text, so the caller gets a string
                // either way.
                if (!string.IsNullOrEmpty(br.error_msg))
                    return br.error_msg;
                string txt = string.Empty;
                foreach (Words_result wr in br.words_result)
                {
                    txt += string.IsNullOrEmpty(txt) ? wr.words : Environment.NewLine + wr.words;
                }
                return txt;
            }
            catch (Exception e)
            {

                // Any failure returns the exception text as the result. This includes a reply with
                // neither words_result nor error_msg, which makes the foreach throw.
                return e.ToString();
            }
        }
    }
}
