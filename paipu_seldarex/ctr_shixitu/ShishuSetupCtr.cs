/*
 * Shows one tree with a ruler panel built from a start number, a unit text and a checkbox, and
 * resizes itself to fit. Assigning TreeAtt fills the name and a default start. Each edit or loss
 * of focus of the inputs calls set(), which rebuilds the panel through TreeXinxiList.TreeLeve and
 * replaces the old one. On load it asks the service for the start and unit last used for the
 * tree's root Id. The context menu sends the current inputs out through three events, and set()
 * with arguments writes such values into a control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WcfService_seldarex_i;
using DorneRo;

namespace paipu_seldarex.ctr_shixitu
{
    public partial class ShishuSetupCtr : UserControl
    {
        public ShishuSetupCtr()
        {
            InitializeComponent();
        }

        TreeAtt treeAtt;

        public TreeAtt TreeAtt
        {
            get
            {
                return treeAtt;
            }
            set
            {
                treeAtt = value;
                if (TreeAtt != null)
                {
                    namelabel.Text = TreeAtt.Name;
                    // The default start is the smallest key of DicNoeAtt plus one; assigning the
                    // text raises TextChanged, which also calls set() when the value changes.
                    shishutextBox.Text = (TreeAtt.DicNoeAtt.Keys.Min() + 1).ToString();
                    set();
                }
                
            }
        }

        /// <summary>
        /// Each read builds a fresh panel from TreeAtt.Copy() of the displayed tree, refreshed with
        /// UpdataNodeAtt and UpSet, rather than returning the panel on screen.
        /// </summary>
        public ShishuPanel ShishuPanel
        {
            get
            {
                ShishuPanel shishu = new ShishuPanel();
                shishu.TreeAtt = shishuPanel.TreeAtt.Copy();
                shishu.TreeAtt.UpdataNodeAtt();
                shishu.UpSet();
                return shishu;
            }
        }
        ShishuPanel shishuPanel;
        /// <summary>
        /// With -1 the current inputs are kept; any other value overwrites number, unit and
        /// checkbox first, and their change events run set() again before this call goes on. Text
        /// that is not an integer returns early and the previous ruler stays.
        /// </summary>
        public void set(int minlenv = -1, string danweizifu="", bool ischi = true)
        {
            if (minlenv != -1)
            {
                shishutextBox.Text = minlenv.ToString();
                danweicomboBox.Text = danweizifu;
                chicheckBox.Checked = ischi;
            }
            int sh;
            if (!int.TryParse(shishutextBox.Text, out sh))
            {
                return;
            }
            int buchang = 100;
            // The checkbox goes in inverted: checked passes false.
            shishuPanel = TreeXinxiList.TreeLeve(TreeAtt, sh, danweicomboBox.Text.Trim(), !chicheckBox.Checked);
            
            // Horizontally, width only grows to fit the tree, and height is tree height plus the
            // four controls' heights plus 100; with the designer sizes 12, 12, 21 and 16 and a
            // tree 200 high that is 361. Otherwise height is at least 40 and width sums the same
            // way.
            if (shishuPanel.TreeAtt.Layout == DorneRo.Layout.Horizontal)
            {
                this.Width = this.Width >= shishuPanel.TreeAtt.Width ? this.Width : shishuPanel.TreeAtt.Width;
                this.Height = shishuPanel.TreeAtt.Height + namelabel.Height + label1.Height + shishutextBox.Height + chicheckBox.Height + buchang;
            }
            else
            {
                this.Height = 40 >= shishuPanel.TreeAtt.Height ? 40 : shishuPanel.TreeAtt.Height;
                this.Width = shishuPanel.TreeAtt.Width + namelabel.Width + label1.Width + shishutextBox.Width + chicheckBox.Width + buchang;
            }
            
            // Removes and disposes the previous ruler panel so it is not left beside the new one.
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                if (c is ShishuPanel)
                {
                    flowLayoutPanel1.Controls.Remove(c);
                    c.Dispose();
                }
            }
            flowLayoutPanel1.Controls.Add(shishuPanel);
        }

        /// <summary>
        /// The request is keyed by the root node's Id parsed as a long; an empty reply or no rows
        /// keeps the current inputs, and writing the first row into the inputs fires their change
        /// events, which rebuild the ruler.
        /// </summary>
        void GetShishu()
        {
            ConSer conSer = ConSer.conser;
            RequestShixituShishu request = new RequestShixituShishu();
            request.Sessionid = conSer.userdata.Sessionid;
            request.Username = conSer.userdata.username;
            request.Requestenum = RequestEnum.GetLastDicLv;
            request.Usernameid = long.Parse(TreeAtt.BootNodeAtt.Id);
            string result = conSer.ReturnGetSerJson(request);
            if (string.IsNullOrEmpty(result))
            {
                return;
            }
            DataTable dataTable = DttoJson.ToDataTable(result);
            if (dataTable.Rows.Count == 0)
            {
                return;
            }
            DataRow dr = dataTable.Rows[0];
            shishutextBox.Text = dr["shishu"].ToString();
            danweicomboBox.Text = dr["biaoshi"].ToString();
        }

        private void ShishuSetupCtr_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedValueChanged, so set() runs here before the saved
            // values are fetched.
            danweicomboBox.SelectedIndex = 0;
            shishutextBox.LostFocus += ShishutextBox_LostFocus;
            danweicomboBox.LostFocus += DanweicomboBox_LostFocus;
            // Any exception from the request or parsing is caught and dropped, leaving the
            // defaults in place.
            try
            {
                GetShishu();
            }
            catch (Exception)
            {

            }
        }

        private void DanweicomboBox_LostFocus(object sender, EventArgs e)
        {
            set();
        }

        private void ShishutextBox_LostFocus(object sender, EventArgs e)
        {
            set();
        }

        private void chicheckBox_CheckedChanged(object sender, EventArgs e)
        {
            set();
        }

        private void danweicomboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            set();
        }

        private void shishutextBox_TextChanged(object sender, EventArgs e)
        {
            set();
        }

        private void 前与此同ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int sh;
            // Non-numeric input copies nothing, as set() keeps the previous ruler for it.
            if (QianXiangtong != null && int.TryParse(shishutextBox.Text.Trim(), out sh))
            {
                QianXiangtong(this, sh, danweicomboBox.Text.Trim(), chicheckBox.Checked);
            }
        }

        private void 后与此同ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int sh;
            if (HouXiangtong != null && int.TryParse(shishutextBox.Text.Trim(), out sh))
            {
                HouXiangtong(this, sh, danweicomboBox.Text.Trim(), chicheckBox.Checked);
            }
        }

        private void 全部相同ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int sh;
            if (AllXiangtong != null && int.TryParse(shishutextBox.Text.Trim(), out sh))
            {
                AllXiangtong(this, sh, danweicomboBox.Text.Trim(), chicheckBox.Checked);
            }
        }

        /// <summary>
        /// The checkbox value is passed as is, matching set()'s ischi parameter, which assigns
        /// Checked directly.
        /// </summary>
        public delegate void Xiangtong(ShishuSetupCtr setupCtr, int minlenv, string danweizifu, bool ischi);
        public event Xiangtong QianXiangtong;
        public event Xiangtong HouXiangtong;
        public event Xiangtong AllXiangtong;
    }
}
