/*
 * Keeps at most one live conversation window per username. OpenWin reuses or creates the window,
 * brings it forward and hands it that user's unread list. Xianshi sends an incoming message to an
 * open window and returns false when none is showing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 管理对话窗口，每个联系人一个
    /// </summary>
    class LianxiDuihuaGuanli
    {
        /// <summary>
        /// Single shared instance through which callers reach the window map.
        /// </summary>
        public static readonly LianxiDuihuaGuanli DduihuaGuanli = new LianxiDuihuaGuanli();
        private readonly Dictionary<string, LianxiDuihua> wins = new Dictionary<string, LianxiDuihua>();

        /// <summary>
        /// 打开（或激活）与username的对话窗口，显示其未读消息
        /// </summary>
        public LianxiDuihua OpenWin(string username)
        {
            LianxiDuihua win;
            // A disposed window still in the map is replaced by a new one.
            if (!wins.TryGetValue(username, out win) || win.IsDisposed)
            {
                win = new LianxiDuihua(username);
                // Removing the entry on close lets the next OpenWin build a fresh window.
                win.FormClosed += (s, e) => wins.Remove(username);
                wins[username] = win;
            }
            win.Show();
            win.Activate();
            List<LianxiBase> weidu;
            // Assigning the list shows the messages and has the window mark them read.
            if (Utility.RecLianxibase.recLianxibase.DicWeiduLianxiBase.TryGetValue(username, out weidu)) win.LianxiBaseList = weidu;
            return win;
        }

        /// <summary>
        /// 发送人的对话窗口开着时把消息显示在其中
        /// </summary>
        public bool Xianshi(LianxiBase lb)
        {
            LianxiDuihua win;
            // Windows are keyed by the other user, so messages are matched by sender; with no
            // window, or a hidden one, nothing is shown.
            if (!wins.TryGetValue(lb.FromUserName, out win) || win.IsDisposed || !win.Visible) return false;
            win.Tianjia(new[] { lb });
            return true;
        }
    }
}
