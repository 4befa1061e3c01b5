/*
 * Shows a conversation with one user and sends messages to them. Messages from history requests,
 * send replies and the unread list are merged into one dictionary sorted by Msgid, and the whole
 * text box is redrawn from it each time. Requests go through ConSer.conser.ReturnGetSerJson, and
 * Zhuanhuan parses the replies. Errors are shown in tishilabel instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 与一个联系人的对话窗口
    /// </summary>
    partial class LianxiDuihua : Form
    {
        /// <summary>
        /// Sorted by Msgid, so messages show in id order, a repeated id replaces the earlier entry,
        /// and the first key is the oldest message held.
        /// </summary>
        private readonly SortedDictionary<long, LianxiBase> xiaoxi = new SortedDictionary<long, LianxiBase>();

        public LianxiDuihua(string username)
        {
            InitializeComponent();
            Username = username;
            Text = "与" + username + "对话";
            // History loads in the constructor, so creating the window makes a service call.
            JiazaiLishi();
        }

        /// <summary>
        /// 对方用户名
        /// </summary>
        public string Username { get; private set; }

        /// <summary>
        /// 窗口中的消息；设置时显示这些消息并记为已读
        /// </summary>
        public List<LianxiBase> LianxiBaseList
        {
            // Returns a copy, so changing the list does not change the window.
            get { return xiaoxi.Values.ToList(); }
            set
            {
                // OpenWin assigns the very list held in DicWeiduLianxiBase, so the messages are
                // merged here before Yidu runs.
                Tianjia(value);
                // 调用者可能正在遍历未读字典，故稍后再移出
                if (IsHandleCreated)
                    BeginInvoke(new Action<string>(Utility.RecLianxibase.recLianxibase.Yidu), Username);
                else
                    Utility.RecLianxibase.recLianxibase.Yidu(Username);
            }
        }

        public void Tianjia(IEnumerable<LianxiBase> list)
        {
            foreach (LianxiBase lb in list)
            {
                // The indexer lets duplicate ids overwrite instead of throwing.
                xiaoxi[lb.Msgid] = lb;
            }
            // Rebuilt from every held message on each call, not appended to.
            StringBuilder sb = new StringBuilder();
            DateTime yuandian = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            foreach (LianxiBase lb in xiaoxi.Values)
            {
                // CreateTime is seconds since 1970 UTC, shown in local time; for example, 86400 is
                // 1970-01-02 00:00:00 UTC.
                sb.Append(lb.FromUserName).Append("  ").Append(yuandian.AddSeconds(lb.CreateTime).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss")).Append("\r\n");
                sb.Append(lb.Content).Append("\r\n\r\n");
            }
            xiaoxitextBox.Text = sb.ToString();
            // Moving the caret to the end scrolls to the newest message.
            xiaoxitextBox.SelectionStart = xiaoxitextBox.TextLength;
            xiaoxitextBox.ScrollToCaret();
        }

        private static List<LianxiBase> Zhuanhuan(string json)
        {
            // Expects columns msgid, fromuser, touser, content, createtime and yuedu, and a
            // missing column or null number throws, which the callers catch; yuedu counts only
            // when it is a true bool, and every parsed row is marked sent.
            return DttoJson.ToDataTable(json).Rows.Cast<DataRow>().Select(r => new LianxiBase
            {
                Msgid = Convert.ToInt64(r["msgid"]),
                FromUserName = r["fromuser"].ToString(),
                ToUserName = r["touser"].ToString(),
                Content = r["content"].ToString(),
                CreateTime = Convert.ToInt32(r["createtime"]),
                IsYuedued = r["yuedu"] is bool && (bool)r["yuedu"],
                IsSended = true,
            }).ToList();
        }

        /// <summary>
        /// 载入已显示的最早一条之前的历史消息
        /// </summary>
        public void JiazaiLishi()
        {
            ConSer conser = ConSer.conser;
            // Starid is 0 when nothing is held; otherwise it is the smallest held Msgid, so
            // holding 40, 41 and 57 sends 40.
            RequestGetLianxiLishi request = new RequestGetLianxiLishi
            {
                Requestenum = RequestEnum.GetLianxiLishi,
                Sessionid = conser.userdata.Sessionid,
                Username = conser.userdata.username,
                Username0 = conser.userdata.username,
                Username1 = Username,
                Starid = xiaoxi.Count == 0 ? 0 : xiaoxi.Keys.First(),
            };
            try
            {
                List<LianxiBase> list = Zhuanhuan(conser.ReturnGetSerJson(request));
                // Checked before Tianjia merges, so the notice appears when every returned id is
                // already held, including an empty reply.
                tishilabel.Text = list.Any(lb => !xiaoxi.ContainsKey(lb.Msgid)) ? "" : "没有更早的消息";
                Tianjia(list);
                // After older messages are loaded, the view jumps to the top where they were
                // inserted, undoing Tianjia's scroll; the first load stays at the bottom.
                if (request.Starid > 0)
                {
                    xiaoxitextBox.SelectionStart = 0;
                    xiaoxitextBox.ScrollToCaret();
                }
            }
            catch (Exception ex)
            {
                tishilabel.Text = "无法载入历史消息：" + ex.Message;
            }
        }

        private void lishibutton_Click(object sender, EventArgs e)
        {
            JiazaiLishi();
        }

        private void fasongbutton_Click(object sender, EventArgs e)
        {
            // Whitespace-only text is refused, but the text that is sent is not trimmed.
            if (neirongtextBox.Text.Trim().Length == 0)
            {
                tishilabel.Text = "不能发送空消息";
                return;
            }
            ConSer conser = ConSer.conser;
            RequestSendLianxi request = new RequestSendLianxi
            {
                Requestenum = RequestEnum.SendLianxi,
                Sessionid = conser.userdata.Sessionid,
                Username = conser.userdata.username,
            };
            // Msgid and CreateTime are left unset here; the rows in the reply carry them.
            request.LianxiBase.Add(new LianxiBase
            {
                FromUserName = conser.userdata.username,
                ToUserName = Username,
                Content = neirongtextBox.Text,
                msgType = MsgType.text,
            });
            try
            {
                List<LianxiBase> list = Zhuanhuan(conser.ReturnGetSerJson(request));
                // An empty reply counts as failure, and the typed text is kept for another try.
                if (list.Count == 0)
                {
                    tishilabel.Text = "发送失败";
                    return;
                }
                tishilabel.Text = "";
                neirongtextBox.Clear();
                Tianjia(list);
            }
            catch (Exception ex)
            {
                tishilabel.Text = "发送失败：" + ex.Message;
            }
        }
    }
}
