/*
 * Shows each tree as a tab page and keeps, for each TreePanel, the TreeAttSave it came from. Trees
 * arrive from the service through Zaixian, from a .yis file through Open, or from other forms
 * through AddTreeAtt. Baocun writes every page back with Obj2Byt. Toolbar buttons open tool
 * windows on the selected page or on all pages, and the generation tool can copy one tree's
 * settings to earlier, later or all trees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorneRo;
using paipu_seldarex.ctr_shixitu;
using WcfService_seldarex_i;

namespace paipu_seldarex.shixitu
{
    /// <summary>
    /// 世系图窗口：每个世系图一页，页的Tag为其TreePanel；可从服务载入、保存为.yis、打开.yis
    /// </summary>
    public partial class ShixituIndex : Form
    {
        public ShixituIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 每个图的库id，保存时写回其TreeAtt
        /// </summary>
        private readonly Dictionary<TreePanel, TreeAttSave> dicSave = new Dictionary<TreePanel, TreeAttSave>();

        public void AddTreeAtt(TreeAttSave treeAttSave)
        {
            // The page title is the tree's Name. The TreePanel sits inside a white auto-scrolling
            // panel, so a tree larger than the page can scroll.
            TabPage page = new TabPage(treeAttSave.TreeAtt.Name);
            Panel gundong = new Panel();
            gundong.Dock = DockStyle.Fill;
            gundong.AutoScroll = true;
            gundong.BackColor = Color.White;
            page.Controls.Add(gundong);
            TreePanel treePanel = new TreePanel();
            gundong.Controls.Add(treePanel);
            treePanel.TreeAtt = treeAttSave.TreeAtt;
            // The Tag links the page to its panel, and Baocun and the toolbar handlers cast it
            // back. dicSave is written by indexer, so adding the same panel again replaces its
            // entry.
            page.Tag = treePanel;
            dicSave[treePanel] = treeAttSave;
            bodytabControl.TabPages.Add(page);
            bodytabControl.SelectedTab = page;

            // The event object gets the panel, this window and the record's two ids before Set
            // runs; this window does not keep it.
            ShixituEvent shixituEvent = new ShixituEvent();
            shixituEvent.TreePanel = treePanel;
            shixituEvent.Shixitu = this;
            shixituEvent.Zhupuid = treeAttSave.Zhupuid;
            shixituEvent.Lianpuid = treeAttSave.Lianpuid;
            shixituEvent.Set();
        }

        /// <summary>
        /// 读取.yis世系图文件，其中每个图成为一页
        /// </summary>
        public void Open(string path)
        {
            // The file must hold a serialized List<TreeAttSave>, or the cast throws; read errors
            // also propagate. New pages are appended after any already open, and the title changes
            // only after all are added.
            List<TreeAttSave> list = (List<TreeAttSave>)Obj2Byt.BytesToObject(File.ReadAllBytes(path));
            foreach (TreeAttSave s in list)
            {
                AddTreeAtt(s);
            }
            Text = "世系图_" + Path.GetFileNameWithoutExtension(path);
        }

        public void Baocun(string path)
        {
            List<TreeAttSave> list = new List<TreeAttSave>();
            foreach (TabPage page in bodytabControl.TabPages)
            {
                // Tab order sets file order. Each record is reused, so its ids survive and only
                // its TreeAtt is refreshed from the panel.
                TreePanel treePanel = (TreePanel)page.Tag;
                TreeAttSave s = dicSave[treePanel];
                s.TreeAtt = treePanel.TreeAtt;
                list.Add(s);
            }
            File.WriteAllBytes(path, Obj2Byt.ObjectToBytes(list));
        }

        /// <summary>
        /// 从服务取起始人及其下leve代，按模板构造世系图
        /// </summary>
        public void Zaixian(long usernameid, int leve)
        {
            ConSer conSer = ConSer.conser;
            RequestShixituData request = new RequestShixituData();
            // The request carries the session and user of the shared ConSer connection. The JSON
            // reply becomes a table with the columns read below.
            request.Sessionid = conSer.userdata.Sessionid;
            request.Username = conSer.userdata.username;
            request.Requestenum = RequestEnum.GetShixituData;
            request.Usernameid = usernameid;
            request.Leve = leve;
            DataTable dt = DttoJson.ToDataTable(conSer.ReturnGetSerJson(request));
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("没有编号为" + usernameid + "的人物！", "世系图");
                return;
            }
            // 起始人算一代
            TreeAtt treeAtt;
            try
            {
                // The start id goes in as a number; entering 4 generations passes 5.
                treeAtt = ShixituBendiDaoru.ZuoShu(dt, "usernameid", "upid", "paixu", usernameid, leve + 1, ShixituMuban.Get());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "生成世系图出错：" + ex.Message, "世系图", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The name and ids come from the first returned row, and a null lianpuid becomes 0.
            DataRow dr = dt.Rows[0];
            treeAtt.Name = dr["mingzhi"] + "世系图";

            TreeAttSave treeAttSave = new TreeAttSave();
            treeAttSave.TreeAtt = treeAtt;
            treeAttSave.Zhupuid = Convert.ToInt32(dr["zhupuid"]);
            treeAttSave.Lianpuid = dr["lianpuid"] == DBNull.Value ? 0 : Convert.ToInt32(dr["lianpuid"]);
            AddTreeAtt(treeAttSave);
        }

        private void jiazaibutton_Click(object sender, EventArgs e)
        {
            long usernameid;
            int leve;
            // Both boxes must parse and a negative count is rejected. A count of 0 is accepted and
            // passes 1 to ZuoShu.
            if (!long.TryParse(usernameidtextBox.Text.Trim(), out usernameid)
                || !int.TryParse(levetextBox.Text.Trim(), out leve) || leve < 0)
            {
                MessageBox.Show("请输入起始人编号和下传代数！", "世系图");
                return;
            }
            Zaixian(usernameid, leve);
        }

        private void baocunbutton_Click(object sender, EventArgs e)
        {
            // With no pages, nothing is saved and no dialog appears.
            if (bodytabControl.TabPages.Count == 0)
            {
                return;
            }
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Baocun(saveFileDialog1.FileName);
        }

        private void Gongjuchuang(string text, Control control, Size size)
        {
            // The tool window is modeless and is owned by the MDI parent if there is one, else by
            // this window, so it stays above its owner and closes with it.
            Form form = new Form();
            form.Text = text;
            form.ClientSize = size;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show(MdiParent ?? this);
        }

        private void liebiaobutton_Click(object sender, EventArgs e)
        {
            ShixituListFrom form = new ShixituListFrom();
            form.Shixitu = this;
            form.ShowInTaskbar = false;
            form.Show(MdiParent ?? this);
        }

        private void yincangbutton_Click(object sender, EventArgs e)
        {
            if (bodytabControl.SelectedTab == null)
            {
                return;
            }
            NodeHideList nodeHideList = new NodeHideList();
            // The list works on the selected page's panel; choosing a node there switches to the
            // first page it reports.
            nodeHideList.ShixituPanel = (TreePanel)bodytabControl.SelectedTab.Tag;
            nodeHideList.OnselectNode += (nodeAtt, pages) =>
            {
                if (pages.Count > 0)
                {
                    bodytabControl.SelectedTab = pages[0];
                }
            };
            Gongjuchuang("隐藏节点", nodeHideList, new Size(460, 360));
        }

        private void shishubutton_Click(object sender, EventArgs e)
        {
            if (bodytabControl.TabPages.Count == 0)
            {
                return;
            }
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.AutoScroll = true;
            List<ShishuSetupCtr> ctrs = new List<ShishuSetupCtr>();
            foreach (TabPage page in bodytabControl.TabPages)
            {
                // One control is made per page in tab order, so a control's index in ctrs equals
                // its page's index.
                ShishuSetupCtr ctr = new ShishuSetupCtr();
                ctr.TreeAtt = ((TreePanel)page.Tag).TreeAtt;
                // The handlers capture ctrs, so IndexOf runs when the event fires, after every
                // control is added. With three pages and the event raised by the second, the
                // earlier range sets page 0, the later range sets page 2, and all sets pages 0, 1
                // and 2.
                ctr.QianXiangtong += (c, minlenv, danwei, ischi) => Xiangtong(ctrs, 0, ctrs.IndexOf(c), minlenv, danwei, ischi);
                ctr.HouXiangtong += (c, minlenv, danwei, ischi) => Xiangtong(ctrs, ctrs.IndexOf(c) + 1, ctrs.Count, minlenv, danwei, ischi);
                ctr.AllXiangtong += (c, minlenv, danwei, ischi) => Xiangtong(ctrs, 0, ctrs.Count, minlenv, danwei, ischi);
                ctrs.Add(ctr);
                flow.Controls.Add(ctr);
            }
            Gongjuchuang("世数", flow, new Size(640, 420));
        }

        /// <summary>
        /// 把世数、单位、汉字与否用于序号在[kaishi, jieshu)中的世数尺
        /// </summary>
        private static void Xiangtong(List<ShishuSetupCtr> ctrs, int kaishi, int jieshu, int minlenv, string danwei, bool ischi)
        {
            // An empty range, such as the first control's earlier range [0, 0), changes nothing.
            for (int i = kaishi; i < jieshu; i++)
            {
                ctrs[i].set(minlenv, danwei, ischi);
            }
        }
    }
}
