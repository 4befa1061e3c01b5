/*
 * Opens a url in an IndexBrowser window with the session id and username appended as escaped query
 * parameters, so "page?x=1" becomes "page?x=1&sessionid=…&username=…". The window becomes an MDI
 * child of the main window when that still exists.
 */
using System;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 带着当前登录的会话在浏览器窗口中打开网站
    /// </summary>
    class LoginWeb
    {
        public static void GoUrl(string url)
        {
            UserData ud = ConSer.conser.userdata;
            string address = url + (url.Contains("?") ? "&" : "?")
                + "sessionid=" + Uri.EscapeDataString(ud.Sessionid ?? "")
                + "&username=" + Uri.EscapeDataString(ud.username ?? "");
            IndexBrowser ib = new IndexBrowser();
            Form main = WinGuanli.MainWin;
            if (main != null && !main.IsDisposed)
            {
                ib.MdiParent = main;
            }
            ib.Show();
            ib.Browser.Load(address);
        }
    }
}
