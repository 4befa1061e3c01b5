/*
 * Shows the current user's contacts in a list view, one row each with name, online state, address
 * and phone. Shuaxin asks the server for the contact names with the session id and username held
 * in ConSer.conser.userdata, then calls Getuser once per name, so n contacts cost n+1 requests.
 * Each row keeps its LianxiUserBase in Tag, and a double-click passes the row's first column, the
 * username, to LianxiDuihuaGuanli to open a conversation. Login must have filled userdata before
 * this form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 联系人列表，双击打开对话
    /// </summary>
    public partial class LianxiIndex : Form
    {
        public LianxiIndex()
        {
            InitializeComponent();
        }
        private static LianxiIndex lianxi;
        /// <summary>
        /// 唯一的联系人窗口，关闭后再取时新建
        /// </summary>
        public static LianxiIndex GetLianxi
        {
            get
            {
                // Closing the form disposes it, so a cached but disposed instance is replaced by a
                // new one instead of being returned.
                if (lianxi == null || lianxi.IsDisposed)
                {
                    lianxi = new LianxiIndex();
                }
                return lianxi;
            }
        }

        private void LianxiIndex_Load(object sender, EventArgs e)
        {
            Shuaxin();
        }

        /// <summary>
        /// 取当前用户的联系人及各自的资料
        /// </summary>
        public void Shuaxin()
        {
            ConSer conser = ConSer.conser;
            RequestBase request = new RequestBase
            {
                Requestenum = RequestEnum.GetLianxiren,
                Sessionid = conser.userdata.Sessionid,
                Username = conser.userdata.username,
            };
            try
            {
                // If the request or the conversion throws, Clear has not run yet and the old rows
                // stay; a failure inside the loop leaves the rows added so far.
                DataTable dt = DttoJson.ToDataTable(conser.ReturnGetSerJson(request));
                lianxirenlistView.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    // The "lianxiren" column holds each contact's username, which is used to fetch
                    // that contact's details.
                    LianxiUserBase lub = Getuser(dr["lianxiren"].ToString());
                    // The username must stay the first column, because the double-click handler
                    // reads the item's Text, which is the first subitem.
                    ListViewItem item = new ListViewItem(new string[] { lub.username, lub.xingming, lub.Online ? "在线" : "离线", lub.dizhi, lub.tel });
                    item.Tag = lub;
                    lianxirenlistView.Items.Add(item);
                }
                tishilabel.Text = "双击联系人打开对话";
            }
            catch (Exception ex)
            {
                tishilabel.Text = "无法取得联系人：" + ex.Message;
            }
        }

        private static LianxiUserBase Getuser(string username)
        {
            ConSer conser = ConSer.conser;
            RequestGetuser request = new RequestGetuser
            {
                Requestenum = RequestEnum.Getuser,
                Sessionid = conser.userdata.Sessionid,
                Username = conser.userdata.username,
                Getusername = username,
            };
            // A null result from deserialization becomes an empty object, so the row is still
            // built.
            LianxiUserBase lub = JsonHelper.JsonDeserialize<LianxiUserBase>(conser.ReturnGetSerJson(request)) ?? new LianxiUserBase();
            // If the returned record has an empty username, the requested name is kept so the row
            // can still open a conversation.
            if (lub.username.Length == 0) lub.username = username;
            return lub;
        }

        private void shuaxinbutton_Click(object sender, EventArgs e)
        {
            Shuaxin();
        }

        private void lianxirenlistView_DoubleClick(object sender, EventArgs e)
        {
            if (lianxirenlistView.SelectedItems.Count == 0) return;
            LianxiDuihuaGuanli.DduihuaGuanli.OpenWin(lianxirenlistView.SelectedItems[0].Text);
        }
    }
}
