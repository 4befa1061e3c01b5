/*
 * Every read of AccessToken builds a new LoginSer client and asks it for a token, so nothing is
 * cached.
 */
namespace WcfService_seldarex_i
{
    public class Baidu_AccessTokenGet13yi
    {
        public static string AccessToken
        {
            get
            {
                LoginSerBangong.LoginSer ser = new LoginSerBangong.LoginSer();
                return ser.GetBaiduTongyongWenzhiAccessToken();
            }
        }
    }
}
