/*
 * Drives the WinForms main window against the running service as user "zhang". Menus are found by
 * their text and controls by name through Kongjian, and clicks go through the UI. The tests cover
 * the contact list, sending, messages pushed from a second duplex client "li", flashing of the
 * 在线服务 menu for unread messages, history paging, rejection of blank messages, the 建立族谱 browser
 * address and the 向导 button. Each test opens the main window with Zhuchuangkou and, in finally,
 * closes it and any contact windows with Guanbi, so no forms carry over to later tests. Results
 * that arrive asynchronously are waited for with Fuwuqijia.Until.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using paipu_seldarex.Utility;
using WcfService_seldarex_i;
using Xunit;
using static paipu_seldarex.Tests.Caozuo;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 联系服务点、收到消息、建立族谱的浏览器、向导
    /// </summary>
    public class LianxiTests
    {
        /// <summary>
        /// 另一个客户端（li）的回调，收下推送来的消息
        /// </summary>
        class LiCli : Icli
        {
            /// <summary>
            /// This list is filled on the service callback thread, so every read and write locks on
            /// the list itself, including the Until check in the test.
            /// </summary>
            public readonly List<LianxiBase> Shoudao = new List<LianxiBase>();
            public void fasongcli(string str) { }
            public void ReceiveSer(byte[] bts)
            {
                // Each pushed payload is deserialized as a ReceiveRecLianxi, and only its
                // LianxiBase is kept.
                lock (Shoudao) Shoudao.Add(((ReceiveRecLianxi)Obj2Byt.BytesToObject(bts)).LianxiBase);
            }
            public void ReceiveFile(byte[] bts, int offset, int count, byte[] Icf) { }
        }

        /// <summary>
        /// Logs in as zhang before the window is created, and gives loginwin a throwaway Form.
        /// </summary>
        private static indexParent Zhuchuangkou()
        {
            Fuwuqijia.Denglu("zhang");
            indexParent ip = new indexParent { loginwin = new Form() };
            ip.Show();
            return ip;
        }

        private static void Guanbi(indexParent ip)
        {
            // ToList takes a snapshot first, because disposing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f is LianxiDuihua || f is LianxiIndex).ToList()) f.Dispose();
            ip.Hide();
            ip.Dispose();
        }

        /// <summary>
        /// Walks the menu one level per path string by exact Text. First throws if any level is
        /// missing; for example ("在线服务", "联系13亿网服务点") finds the top item and then its drop-down
        /// child.
        /// </summary>
        private static ToolStripMenuItem Caidan(Form f, params string[] lujing)
        {
            ToolStripItemCollection items = f.MainMenuStrip.Items;
            ToolStripMenuItem mi = null;
            foreach (string t in lujing)
            {
                mi = items.OfType<ToolStripMenuItem>().First(x => x.Text == t);
                items = mi.DropDownItems;
            }
            return mi;
        }

        private static void Fasong(LianxiDuihua win, string text)
        {
            Kongjian<TextBox>(win, "neirongtextBox").Text = text;
            Kongjian<Button>(win, "fasongbutton").PerformClick();
        }

        [Fact]
        public void Contacts_Send_Push_Flash_And_Read()
        {
            indexParent ip = Zhuchuangkou();
            LiCli licli = new LiCli();
            // Endpoint "conser" with LiCli as callback makes li a second logged-in client whose
            // pushes land in Shoudao.
            DuplexChannelFactory<Iser> fac = new DuplexChannelFactory<Iser>(new InstanceContext(licli), "conser");
            int tongzhi = 0;
            // Counts OnrecLianxi raises. The handler is removed in finally because recLianxibase
            // is static and outlives the test.
            RecLianxibase.recLianxi jishu = d => tongzhi++;
            RecLianxibase.recLianxibase.OnrecLianxi += jishu;
            try
            {
                Iser li = fac.CreateChannel();
                UserData liud = li.UserLogin(new UserData { username = "li", password = "123456" });

                Caidan(ip, "在线服务", "联系13亿网服务点").PerformClick();
                ListView lv = Kongjian<ListView>(LianxiIndex.GetLianxi, "lianxirenlistView");
                Assert.Equal(new[] { "li", "fuwudian" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { "li", "李四", "在线", "湖南湘潭", "0732-7654321" }, lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                lv.Items[0].Selected = true;
                // OnDoubleClick is protected, so it is invoked through reflection to open the
                // dialog for the selected contact.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { EventArgs.Empty });
                LianxiDuihua win = Application.OpenForms.OfType<LianxiDuihua>().Single(w => w.Username == "li");
                Fasong(win, "你好，我想建族谱");
                Assert.True(Fuwuqijia.Until(() => { lock (licli.Shoudao) return licli.Shoudao.Any(m => m.Content == "你好，我想建族谱" && m.FromUserName == "zhang"); }));
                Assert.Contains(win.LianxiBaseList, m => m.Content == "你好，我想建族谱");
                win.Close();

                ToolStripMenuItem zaixian = Caidan(ip, "在线服务");
                System.Drawing.Color yuanse = zaixian.BackColor;
                // 闪烁只在窗口的线程上改菜单
                int chuangkouxiancheng = System.Threading.Thread.CurrentThread.ManagedThreadId;
                bool biedexiancheng = false;
                // Records any BackColor change made off the window's thread, and the last assert
                // requires that none happened.
                zaixian.BackColorChanged += (s, e) => biedexiancheng |= System.Threading.Thread.CurrentThread.ManagedThreadId != chuangkouxiancheng;
                // li sends all the given strings in one request, then the test waits until li's
                // unread count equals their number and the menu flashes red or green.
                Action<string[]> lifa = neirong =>
                {
                    RequestSendLianxi req = new RequestSendLianxi { Requestenum = RequestEnum.SendLianxi, Username = "li", Sessionid = liud.Sessionid };
                    foreach (string n in neirong) req.LianxiBase.Add(new LianxiBase { ToUserName = "zhang", Content = n });
                    li.GetSerJson(Obj2Byt.ObjectToBytes(req));
                    Assert.True(Fuwuqijia.Until(() => RecLianxibase.recLianxibase.DicWeiduLianxiBase.ContainsKey("li") && RecLianxibase.recLianxibase.DicWeiduLianxiBase["li"].Count == neirong.Length));
                    Assert.True(Fuwuqijia.Until(() => zaixian.BackColor == System.Drawing.Color.Red || zaixian.BackColor == System.Drawing.Color.Green));
                };
                // Waits up to 5 for unread messages to clear and the color to return. It then
                // sleeps 1200 ms and checks again, so that a resumed flash would fail.
                Action yidu = () =>
                {
                    Assert.True(Fuwuqijia.Until(() => RecLianxibase.recLianxibase.DicWeiduLianxiBase.Count == 0, 5));
                    Assert.True(Fuwuqijia.Until(() => zaixian.BackColor == yuanse, 5));
                    System.Threading.Thread.Sleep(1200);
                    Assert.Equal(yuanse, zaixian.BackColor);
                };
                lifa(new[] { "好的，请讲", "在吗" });
                // One request carrying two messages raises the event once.
                Assert.Equal(1, tongzhi);
                zaixian.PerformClick();
                win = Application.OpenForms.OfType<LianxiDuihua>().Single(w => w.Username == "li");
                Assert.Contains(win.LianxiBaseList, m => m.Content == "在吗");
                yidu();

                // 从联系人列表打开对话也记为已读，之后的消息再次闪烁
                win.Close();
                lifa(new[] { "还有一事" });
                Assert.Equal(2, tongzhi);
                // li is still selected in lv, so the same double-click opens li's dialog again.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { EventArgs.Empty });
                win = Application.OpenForms.OfType<LianxiDuihua>().Single(w => w.Username == "li");
                Assert.Contains(win.LianxiBaseList, m => m.Content == "还有一事");
                yidu();
                Assert.False(biedexiancheng);
            }
            finally
            {
                RecLianxibase.recLianxibase.OnrecLianxi -= jishu;
                fac.Abort();
                Guanbi(ip);
            }
        }

        [Fact]
        public void History_Loads_Earlier_And_Empty_Is_Not_Sent()
        {
            indexParent ip = Zhuchuangkou();
            try
            {
                LianxiDuihua win = LianxiDuihuaGuanli.DduihuaGuanli.OpenWin("fuwudian");
                // Sends 12 messages. On reopening, only the last 10 (消息3 to 消息12) appear, and the
                // history button brings in the earlier two, making 12.
                for (int i = 1; i <= 12; i++) Fasong(win, "消息" + i);
                win.Close();

                win = LianxiDuihuaGuanli.DduihuaGuanli.OpenWin("fuwudian");
                Assert.Equal(10, win.LianxiBaseList.Count);
                Assert.Equal("消息12", win.LianxiBaseList.Last().Content);
                Assert.DoesNotContain(win.LianxiBaseList, m => m.Content == "消息1");
                Kongjian<Button>(win, "lishibutton").PerformClick();
                Assert.Equal("消息1", win.LianxiBaseList.First().Content);

                // Takes the lianxi table row count before a whitespace-only send, to prove that
                // send adds no row and no list entry.
                int rows = Fuwuqijia.Start().Fuwu.Shuju["lianxi"].Rows.Count;
                Fasong(win, "  ");
                Assert.Equal("不能发送空消息", Kongjian<Label>(win, "tishilabel").Text);
                Assert.Equal(rows, Fuwuqijia.Start().Fuwu.Shuju["lianxi"].Rows.Count);
                Assert.Equal(12, win.LianxiBaseList.Count);
            }
            finally
            {
                Guanbi(ip);
            }
        }

        [Fact]
        public void JianliZupu_Opens_Browser_With_Session()
        {
            indexParent ip = Zhuchuangkou();
            try
            {
                Caidan(ip, "族谱(&F)", "建立族谱").PerformClick();
                IndexBrowser ib = ip.MdiChildren.OfType<IndexBrowser>().Last();
                // The expected address carries the current session id and username zhang as query
                // parameters.
                Assert.Equal("http://www.zupu-portal.example/Xiupu/Myzhupu.aspx?sessionid=" + ConSer.conser.userdata.Sessionid + "&username=zhang", ib.Browser.Address);
            }
            finally
            {
                Guanbi(ip);
            }
        }

        [Fact]
        public void XiangDao_Button_Runs_Its_Menu()
        {
            indexParent ip = Zhuchuangkou();
            try
            {
                // Get returns a single instance, parented to the main window.
                XiangDao xd = XiangDao.Get();
                Assert.Same(ip, xd.MdiParent);
                Assert.Same(xd, XiangDao.Get());
                Kongjian<Button>(xd, "lianxibutton").PerformClick();
                Assert.True(LianxiIndex.GetLianxi.Visible);
            }
            finally
            {
                Guanbi(ip);
            }
        }
    }
}
