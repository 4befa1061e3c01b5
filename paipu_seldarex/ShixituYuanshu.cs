/*
 * Edits a ShixituMuban template. Zhuangru loads it into one design Node, where items are drawn and
 * selected, and into the tree-layout controls. Each property edit writes straight into muban: the
 * selected ItemAtt, its ItemAtField mapping (matched by item name) or TreeAtt. Yulan then rebuilds
 * a preview tree from a fixed sample table. Saving drops mappings whose item no longer exists
 * before writing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorneRo;
using paipu_seldarex.shixitu;

namespace paipu_seldarex
{
    /// <summary>
    /// 世系图模板设计：在一个节点上画条目，条目对应数据字段，设定树的布局；保存为世系图窗口所用的模板
    /// </summary>
    public partial class ShixituYuanshu : Form
    {
        private ShixituMuban muban;
        private Node node;
        /// <summary>
        /// The item the property panel edits; null whenever that panel is disabled, which lets the
        /// font button use it without a null check.
        /// </summary>
        private ItemAtt xuanzhong;
        /// <summary>
        /// True while code fills the controls from the model; the change handlers return early on
        /// it, so loading does not write back into muban.
        /// </summary>
        private bool zhuangru;
        /// <summary>
        /// 预览用的样例数据，列同在线数据的renwu
        /// </summary>
        private readonly DataTable yangli = new DataTable();

        public ShixituYuanshu()
        {
            InitializeComponent();
            yangli.Columns.Add("usernameid", typeof(long));
            yangli.Columns.Add("upid", typeof(long));
            yangli.Columns.Add("mingzhi");
            yangli.Columns.Add("性别");
            yangli.Columns.Add("shishu", typeof(int));
            yangli.Columns.Add("paixu", typeof(int));
            yangli.Columns.Add("biaoshi");
            // Five rows in three generations: row 1 has upid 0, rows 2 and 3 hang under 1, and
            // rows 4 and 5 hang under 2.
            yangli.Rows.Add(1L, 0L, "张太公", "男", 1, 1, "世");
            yangli.Rows.Add(2L, 1L, "张文", "男", 2, 1, "");
            yangli.Rows.Add(3L, 1L, "张秀", "女", 2, 2, "");
            yangli.Rows.Add(4L, 2L, "张明", "男", 3, 1, "");
            yangli.Rows.Add(5L, 2L, "张亮", "男", 3, 2, "");
            // Lists the sample columns as suggested field names; the combo box still accepts typed
            // text.
            foreach (DataColumn c in yangli.Columns)
            {
                ziduanComboBox.Items.Add(c.ColumnName);
            }
        }

        private void ShixituYuanshu_Load(object sender, EventArgs e)
        {
            Zhuangru(ShixituMuban.Get());
        }

        private void Zhuangru(ShixituMuban mb)
        {
            muban = mb;
            xuanzhong = null;
            tiaomuGroupBox.Enabled = false;
            // Copied to an array first because disposing a child control removes it from the
            // collection being looped over.
            foreach (Control c in shejiPanel.Controls.Cast<Control>().ToArray())
            {
                c.Dispose();
            }
            zhuangru = true;
            // The combo box index is used as the enum value, so item order in these lists must
            // match the Layout, Order and NodeAlign enums.
            layoutComboBox.SelectedIndex = (int)muban.TreeAtt.Layout;
            orderComboBox.SelectedIndex = (int)muban.TreeAtt.Order;
            alignComboBox.SelectedIndex = (int)muban.TreeAtt.NodeAlign;
            nverCheckBox.Checked = muban.TreeAtt.IsNver;
            zhuangru = false;
            foreach (ItemAtt ia in muban.NodeAtt.Items)
            {
                ia.NodeAtt = muban.NodeAtt;
                // An empty Text falls back to the item's Name so the item has something to show.
                if (string.IsNullOrEmpty(ia.Text)) ia.Text = ia.Name;
            }
            // The design node is always placed at (40, 40), whatever location was saved.
            muban.NodeAtt.Location = new Point(40, 40);
            node = new Node();
            node.NodeAtt = muban.NodeAtt;
            node.MouseUp_item += it => Xuanze(it.ItemAtt);
            shejiPanel.Controls.Add(node);
            Yulan();
        }

        /// <summary>
        /// 节点重建条目控件时：新画的条目照抄上一条目的名称，另取一个，因字段按名称对应
        /// </summary>
        private void shejiPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            Item it = e.Control as Item;
            if (it == null) return;
            ItemAtt ia = it.ItemAtt;
            var items = muban.NodeAtt.Items;
            // Only an earlier duplicate triggers a rename, so the first holder keeps its name.
            // Example: items [条目1, 条目1]; the second gets n = Count = 2 and becomes 条目2, or 条目3 if
            // 条目2 is taken.
            if (items.Take(items.IndexOf(ia)).Any(i => i.Name == ia.Name))
            {
                int n = items.Count;
                while (items.Any(i => i.Name == "条目" + n)) n++;
                ia.Name = "条目" + n;
            }
            // After a resize the item's own ItemAtt is assigned again and repainted on a later
            // message; the IsDisposed check covers items removed before that call runs.
            it.SizeChanged += (s, a) => BeginInvoke((Action)(() =>
            {
                if (!it.IsDisposed)
                {
                    it.ItemAtt = it.ItemAtt;
                    it.Invalidate();
                }
            }));
        }

        private ItemAtField Ziduan(string name)
        {
            // Returns the first mapping for the name, or null; rename and create keep names
            // unique, so at most one should match.
            return muban.ItemAtFields.Find(f => f.ItemName == name);
        }

        private void Xuanze(ItemAtt ia)
        {
            if (ia == null) return;
            xuanzhong = ia;
            zhuangru = true;
            mingchengTextBox.Text = ia.Name;
            neirongTextBox.Text = ia.Text;
            // Only the exact DirectionVertical flag counts as vertical; combined flags read as
            // unchecked.
            shupaiCheckBox.Checked = ia.FormatFlags == StringFormatFlags.DirectionVertical;
            ItemAtField f = Ziduan(ia.Name);
            ziduanComboBox.Text = f == null ? string.Empty : f.FieldName;
            tupianCheckBox.Checked = f != null && f.IsImage;
            zhuangru = false;
            tiaomuGroupBox.Enabled = true;
        }

        private void Chonghua()
        {
            // Repaints every design item that shares the selected ItemAtt by reference.
            foreach (Item it in shejiPanel.Controls.OfType<Item>().Where(i => i.ItemAtt == xuanzhong).ToArray())
            {
                it.ItemAtt = xuanzhong;
                it.Invalidate();
            }
        }

        private void mingchengTextBox_TextChanged(object sender, EventArgs e)
        {
            if (zhuangru || xuanzhong == null) return;
            string name = mingchengTextBox.Text.Trim();
            // Empty or already-used names are ignored and the old name stays until the text is
            // valid. The mapping is renamed first so it keeps following the item.
            if (name.Length == 0 || muban.NodeAtt.Items.Any(i => i != xuanzhong && i.Name == name)) return;
            ItemAtField f = Ziduan(xuanzhong.Name);
            if (f != null) f.ItemName = name;
            xuanzhong.Name = name;
        }

        private void neirongTextBox_TextChanged(object sender, EventArgs e)
        {
            if (zhuangru || xuanzhong == null) return;
            xuanzhong.Text = neirongTextBox.Text;
            Chonghua();
        }

        private void zitiButton_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = xuanzhong.Font;
            if (fontDialog1.ShowDialog() != DialogResult.OK) return;
            SheZiti(fontDialog1.Font);
        }

        private void SheZiti(Font font)
        {
            xuanzhong.Font = font;
            Chonghua();
            Yulan();
        }

        private void shupaiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (zhuangru || xuanzhong == null) return;
            // Unchecking sets DisplayFormatControl rather than clearing all flags.
            xuanzhong.FormatFlags = shupaiCheckBox.Checked ? StringFormatFlags.DirectionVertical : StringFormatFlags.DisplayFormatControl;
            Chonghua();
            Yulan();
        }

        private void ziduan_Changed(object sender, EventArgs e)
        {
            if (zhuangru || xuanzhong == null) return;
            ItemAtField f = Ziduan(xuanzhong.Name);
            string ziduan = ziduanComboBox.Text.Trim();
            // Both the field box and the image box end here: clearing the field removes the
            // mapping, otherwise it is created or updated with the current text and image flag.
            if (ziduan.Length == 0)
            {
                if (f != null) muban.ItemAtFields.Remove(f);
            }
            else
            {
                if (f == null)
                {
                    f = new ItemAtField { ItemName = xuanzhong.Name };
                    muban.ItemAtFields.Add(f);
                }
                f.FieldName = ziduan;
                f.IsImage = tupianCheckBox.Checked;
            }
            Yulan();
        }

        private void shanchuButton_Click(object sender, EventArgs e)
        {
            muban.NodeAtt.Items.Remove(xuanzhong);
            // Uses the name before xuanzhong is cleared on the next line.
            muban.ItemAtFields.RemoveAll(f => f.ItemName == xuanzhong.Name);
            xuanzhong = null;
            tiaomuGroupBox.Enabled = false;
            node.UpdataNode();
            Yulan();
        }

        private void shu_Changed(object sender, EventArgs e)
        {
            if (zhuangru) return;
            // Reads all four controls back, so any one change rewrites the whole TreeAtt layout.
            muban.TreeAtt.Layout = (Layout)layoutComboBox.SelectedIndex;
            muban.TreeAtt.Order = (Order)orderComboBox.SelectedIndex;
            muban.TreeAtt.NodeAlign = (NodeAlign)alignComboBox.SelectedIndex;
            muban.TreeAtt.IsNver = nverCheckBox.Checked;
            Yulan();
        }

        private void beijingButton_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = muban.TreeAtt.BackColor;
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            muban.TreeAtt.BackColor = colorDialog1.Color;
            Yulan();
        }

        /// <summary>
        /// 用模板把样例数据做成树，照世系图窗口的画法显示；点其中条目即选中模板的同名条目
        /// </summary>
        private void Yulan()
        {
            // Clears the old preview before building a new one.
            foreach (Control c in yulanPanel.Controls.Cast<Control>().ToArray())
            {
                c.Dispose();
            }
            try
            {
                // 图片字段要从网上取图，预览不取
                ShixituMuban mb = new ShixituMuban
                {
                    NodeAtt = muban.NodeAtt,
                    TreeAtt = muban.TreeAtt,
                    ItemAtFields = muban.ItemAtFields.Where(f => !f.IsImage).ToList()
                };
                // mb shares NodeAtt and TreeAtt with muban but gets a filtered mapping list, so
                // the filter does not change muban.ItemAtFields.
                TreeAtt t = ShixituBendiDaoru.ZuoShu(yangli, "usernameid", "upid", "paixu", 1, 0, mb);
                t.Location = new Point(20, 20);
                TreePanel tp = new TreePanel();
                tp.Name = "yulanTreePanel";
                yulanPanel.Controls.Add(tp);
                tp.TreeAtt = t;
                tp.MouseDown += (s, e) =>
                {
                    // With no hit, FirstOrDefault returns a default pair whose Value is null, so
                    // nothing is selected.
                    var r = tp.SelectRects.FirstOrDefault(k => k.Key.Contains(e.Location));
                    // A preview item is matched back to the template by name; Xuanze ignores a
                    // null result.
                    if (r.Value != null) Xuanze(muban.NodeAtt.Items.Find(i => i.Name == r.Value.Name));
                };
            }
            catch (Exception ex)
            {
                // A failed preview only shows a message here and leaves the preview panel empty.
                zhuangtaiLabel.Text = "预览出错：" + ex.Message;
            }
        }

        private void yulanButton_Click(object sender, EventArgs e)
        {
            Yulan();
        }

        private void baocunButton_Click(object sender, EventArgs e)
        {
            foreach (ItemAtt ia in muban.NodeAtt.Items)
            {
                // Restores the back-reference on items drawn since loading before the template is
                // written.
                ia.NodeAtt = muban.NodeAtt;
            }
            // Example: a mapping for 条目3 is dropped if no item is named 条目3 any more.
            muban.ItemAtFields.RemoveAll(f => !muban.NodeAtt.Items.Any(i => i.Name == f.ItemName));
            muban.Save();
            zhuangtaiLabel.Text = "已保存模板";
        }

        private void dakaiButton_Click(object sender, EventArgs e)
        {
            // Reloads the saved template, discarding any unsaved edits.
            Zhuangru(ShixituMuban.Get());
            zhuangtaiLabel.Text = "已打开模板";
        }
    }
}
