// Stands in for the maker's sign-in web service proxy (service reference LoginSerBangong.LoginSer).
// No network: the OCR token comes from appSettings "OcrAccessToken" of the running program's config.
using System.Configuration;

namespace LoginSerBangong
{
    public class LoginSer
    {
        public string GetBaiduTongyongWenzhiAccessToken()
        {
            string token = ConfigurationManager.AppSettings["OcrAccessToken"];
            return string.IsNullOrEmpty(token) ? "local" : token;
        }
    }
}
