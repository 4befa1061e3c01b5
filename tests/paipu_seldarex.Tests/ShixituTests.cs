/*
 * Tests the ShixituIndex chart window against the test service: loading charts, the right-click
 * node menu and its dialogs, copies, the tab list, the hidden-node list, generation rulers and
 * .yis save and open. Zaixian logs in, empties the tabs of the window that ShixituIndexGuanli.Get
 * keeps returning, and loads a chart from start id 1, so all tests share one window. Zhongxin
 * finds the centre of a node's box through the panel's SelectRects, and Youjian turns that point
 * into a real context-menu opening, which Caidan then searches by text prefix. Dialogs are
 * answered by handlers registered with Dang before the click that opens them. Dispose closes the
 * chart windows and the forms they own after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorneRo;
using paipu_seldarex.ctr_shixitu;
using paipu_seldarex.shixitu;
using Xunit;
using static paipu_seldarex.Tests.Caozuo;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 世系图窗口：在线数据、节点右键菜单与对话框、列表/隐藏节点/世数、.yis文件
    /// </summary>
    public class ShixituTests : IDisposable
    {
        /// <summary>
        /// Windows left open would be finalized at unload, where Mono's Form.Dispose(false) lays out and fails
        /// </summary>
        public void Dispose()
        {
            // ToList takes a snapshot first, because disposing forms changes OpenForms while it is
            // being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is ShixituIndex || f.Owner is ShixituIndex).ToList())
            {
                f.Dispose();
            }
        }

        private static Point Zhongxin(TreePanel panel, string id)
        {
            // SelectRects maps each drawn rectangle to its item, and the first rectangle whose
            // item belongs to the node is used. The centre uses integer halves, so
            // Rectangle(10,20,41,30) gives (30,35).
            Rectangle r = panel.SelectRects.First(k => k.Value.NodeAtt.Id == id).Key;
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        /// <summary>
        /// 右键按在p处，菜单在面板上打开，返回菜单
        /// </summary>
        private static ContextMenuStrip Youjian(TreePanel panel, Point p)
        {
            // The right-button press is what rebuilds the menu for the boxes under the point; with
            // no box there, the menu stays empty.
            Shubiao(panel, "OnMouseDown", MouseButtons.Right, p);
            // WM_CONTEXTMENU opens the menu as a real right click does, which sets SourceControl
            Point s = panel.PointToScreen(p);
            // WM_CONTEXTMENU takes the window handle as wParam and packs the screen point into
            // lParam, with Y in the high 16 bits and X in the low 16. For example, (300,200)
            // becomes (200 << 16) | 300.
            Message m = Message.Create(panel.Handle, 0x7B, panel.Handle, (IntPtr)((s.Y << 16) | s.X));
            // WndProc is protected, so it is reached through reflection.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { m });
            return panel.ContextMenuStrip;
        }

        private static ToolStripItem Caidan(ContextMenuStrip m, string qianzhui)
        {
            // Menu texts are the action followed by _ and the node's name. First throws when no
            // text starts with the prefix, which fails the test.
            return m.Items.Cast<ToolStripItem>().First(i => i.Text.StartsWith(qianzhui));
        }

        private static ShixituIndex Zaixian(int leve = 4)
        {
            Fuwuqijia.Denglu();
            ShixituIndex win = ShixituIndexGuanli.Get();
            // All tabs are removed so that tab indices start at 0, because the window is shared
            // with earlier tests.
            foreach (TabPage p in win.bodytabControl.TabPages.Cast<TabPage>().ToList())
            {
                win.bodytabControl.TabPages.Remove(p);
            }
            Kongjian<TextBox>(win, "usernameidtextBox").Text = "1";
            Kongjian<TextBox>(win, "levetextBox").Text = leve.ToString();
            Kongjian<Button>(win, "jiazaibutton").PerformClick();
            return win;
        }

        private static TreePanel Panel(ShixituIndex win, int i = 0)
        {
            // Each tab page's Tag holds its TreePanel, and the panel itself sits two levels below
            // the tab page.
            return (TreePanel)win.bodytabControl.TabPages[i].Tag;
        }

        private static NodeAtt Jiedian(TreePanel panel, string id)
        {
            return panel.TreeAtt.NodeAtts.First(n => n.Id == id);
        }

        [Fact]
        public void Zaixian_Loads_Start_Person_And_Generations_From_Service()
        {
            ShixituIndex win = Zaixian(2);
            Assert.Equal(1, win.bodytabControl.TabCount);
            TreePanel panel = Panel(win);
            Assert.Same(win.bodytabControl.TabPages[0], panel.Parent.Parent);
            Assert.Equal("张太公世系图", panel.TreeAtt.Name);
            // 张太公, 3 children, 4 grandchildren (daughters included by the plain template)
            Assert.Equal(8, panel.TreeAtt.NodeAtts.Count);
            // A load depth of 2 gives generation keys 0, 1 and 2 from the start person.
            Assert.Equal(new[] { 0, 1, 2 }, panel.TreeAtt.DicNoeAtt.Keys.OrderBy(k => k).ToArray());
            Assert.Equal("张太公", panel.TreeAtt.BootNodeAtt.Items[0].Text);
            Assert.Contains(panel.TreeAtt.NodeAtts, n => n.Items[0].Text == "张兰");
            Assert.Equal(8, panel.SelectRects.Count);

            Kongjian<TextBox>(win, "levetextBox").Text = "4";
            Kongjian<Button>(win, "jiazaibutton").PerformClick();
            // Loading again adds a second tab instead of replacing the first one, and the shared
            // window instance stays the same.
            Assert.Equal(13, Panel(win, 1).TreeAtt.NodeAtts.Count);
            Assert.Same(win, ShixituIndexGuanli.Get());
        }

        [Fact]
        public void Zaixian_With_A_Field_The_Data_Lacks_Shows_Error_And_Stays_Usable()
        {
            ShixituMuban mb = ShixituMuban.Get();
            // Saving a template whose first field names a column the data lacks forces the build
            // to fail. The finally block deletes the template so that other tests load without it.
            mb.ItemAtFields[0].FieldName = "xyz";
            mb.Save();
            try
            {
                ShixituIndex win = null;
                List<string> msg = Tanchuang(DialogResult.OK, () => win = Zaixian());
                Assert.StartsWith("生成世系图出错：", msg.Single());
                // After the error no tab is added, and the window is enabled again, so a failed
                // load must not leave it disabled.
                Assert.Equal(0, win.bodytabControl.TabCount);
                Assert.True(win.Enabled);
            }
            finally
            {
                File.Delete(ShixituMuban.Lujing);
            }
        }

        [Fact]
        public void Menu_Is_Built_Only_For_Boxes_Under_The_Point()
        {
            TreePanel panel = Panel(Zaixian());
            // The top-right corner has no node box, so the menu comes out empty.
            Shubiao(panel, "OnMouseDown", MouseButtons.Right, new Point(panel.Width - 1, 0));
            Assert.Empty(panel.ContextMenuStrip.Items);
            ContextMenuStrip m = Youjian(panel, Zhongxin(panel, "2"));
            Assert.Equal(new[] { "创建副本_张文", "隐藏下节点_张文", "删除节点_张文", "内容框属性_张文", "节点属性_张文" },
                m.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            m.Close();
        }

        [Fact]
        public void Fuben_Hide_Show_Item_And_Node_Dialogs_Redraw()
        {
            ShixituIndex win = Zaixian();
            TreePanel panel = Panel(win);
            Point p = Zhongxin(panel, "2");

            // The handler is registered before the menu click, because the copy dialog opens
            // inside PerformClick.
            Dang<AddFuben>(f =>
            {
                Kongjian<TextBox>(f, "nametextBox").Text = "张文支";
                Kongjian<Button>(f, "okbutton").PerformClick();
            });
            Caidan(Youjian(panel, p), "创建副本").PerformClick();
            Assert.Equal(2, win.bodytabControl.TabCount);
            Assert.Equal("张文支", win.bodytabControl.SelectedTab.Text);
            TreePanel fuben = Panel(win, 1);
            Assert.Equal("2", fuben.TreeAtt.BootNodeAtt.Id);
            // The copy is rooted at node 2 and holds its 6 nodes. In the source chart node 2 gets
            // Display false, which drops its 5 descendants: 13 - 5 = 8.
            Assert.Equal(6, fuben.TreeAtt.NodeAtts.Count);
            Assert.False(Jiedian(panel, "2").Display);
            Assert.Equal(8, panel.TreeAtt.NodeAtts.Count);

            Caidan(Youjian(panel, Zhongxin(panel, "2")), "显示下节点").PerformClick();
            // Showing the nodes below again restores the full 13 nodes.
            Assert.Equal(13, panel.TreeAtt.NodeAtts.Count);

            Dang<ItemSetupForm>(f =>
            {
                Kongjian<TextBox>(f, "texttextBox").Text = "张文公";
                Kongjian<NumericUpDown>(f, "widthnumericUpDown").Value = 36;
                Kongjian<Button>(f, "okbutton").PerformClick();
            });
            Caidan(Youjian(panel, Zhongxin(panel, "2")), "内容框属性").PerformClick();
            // The item dialog changes the text and width of the clicked node's item, and the
            // change shows in the redrawn rectangles.
            Assert.Contains(panel.SelectRects.Values, i => i.Text == "张文公" && i.Size.Width == 36);

            int w = panel.Width;
            Dang<NodeSetupForm>(f =>
            {
                Kongjian<NumericUpDown>(f, "widthnumericUpDown").Value = 60;
                Kongjian<RadioButton>(f, "tongdairadioButton").Checked = true;
                Kongjian<Button>(f, "okbutton").PerformClick();
            });
            Caidan(Youjian(panel, Zhongxin(panel, "2")), "节点属性").PerformClick();
            // The tongdai option applies the width to every node of the clicked node's generation,
            // which is 1. The root in generation 0 keeps its width of 40, and the panel is
            // resized.
            Assert.All(panel.TreeAtt.DicNoeAtt[1], n => Assert.Equal(60, n.Width));
            Assert.Equal(40, panel.TreeAtt.BootNodeAtt.Width);
            Assert.NotEqual(w, panel.Width);

            bool kai = false;
            Dang<NodeSetupForm>(f =>
            {
                kai = f.Text == "节点属性_张太公";
                Kongjian<Button>(f, "cancelbutton").PerformClick();
            });
            // 双击先弹出"ok"提示，确认后才是节点属性
            Tanchuang(DialogResult.OK, () => Shubiao(panel, "OnMouseDoubleClick", MouseButtons.Left, Zhongxin(panel, "1")));
            Assert.True(kai);
        }

        [Fact]
        public void Remove_And_Display_Leave_The_Drawn_List_After_UpdataNodeAtt()
        {
            TreePanel panel = Panel(Zaixian());
            TreeAtt t = panel.TreeAtt;
            NodeAtt zhangwu = Jiedian(panel, "3");
            zhangwu.Display = false;
            // UpdataNodeAtt rebuilds the drawn list. A node with Display false stays in it, but
            // its descendants drop out: 13 - 4 = 9.
            t.UpdataNodeAtt();
            Assert.Contains(zhangwu, t.NodeAtts);
            Assert.DoesNotContain(t.NodeAtts, n => n.Id == "7" || n.Id == "11");
            Assert.Equal(9, t.NodeAtts.Count);
            // Remove takes node 5 and its subtree of 5, 9 and 13 out of the tree, so 9 - 3 = 6.
            Jiedian(panel, "5").Remove();
            t.UpdataNodeAtt();
            Assert.Equal(6, t.NodeAtts.Count);
            Assert.DoesNotContain(t.NodeAtts, n => n.Id == "5" || n.Id == "9" || n.Id == "13");
            // The panel's rectangles are rebuilt only by UpSet, which brings them back in step
            // with the 6 nodes.
            panel.UpSet();
            Assert.Equal(6, panel.SelectRects.Count);
        }

        [Fact]
        public void Liebiao_Switches_Tabs_And_NodeHideList_Counts_And_Selects()
        {
            ShixituIndex win = Zaixian();
            TreePanel panel = Panel(win);
            // Pressing OK without typing keeps the dialog's default name, which becomes the tab
            // text "<node name>支".
            Dang<AddFuben>(f => Kongjian<Button>(f, "okbutton").PerformClick());
            Caidan(Youjian(panel, Zhongxin(panel, "5")), "创建副本").PerformClick();
            // Node 3 is hidden by hand, while node 5 is hidden by the copy above; this gives one
            // hidden node with a copy and one without.
            Jiedian(panel, "3").Display = false;
            panel.UpSet();

            Kongjian<Button>(win, "liebiaobutton").PerformClick();
            ShixituListFrom liebiao = Application.OpenForms.OfType<ShixituListFrom>().Last();
            ListView lv = Kongjian<ListView>(liebiao, "listView1");
            Assert.Equal(new[] { "张太公世系图", "张明支" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            lv.Items[0].Selected = true;
            // Selecting row 0 in the list switches back to the first tab, because creating the
            // copy had selected the new tab.
            Assert.Equal(0, win.bodytabControl.SelectedIndex);
            liebiao.Close();

            Kongjian<Button>(win, "yincangbutton").PerformClick();
            // The NodeHideList sits in the form opened last. Column 2 holds each hidden node's
            // node count and column 3 the number of copies made from it.
            NodeHideList hide = Application.OpenForms.Cast<Form>().Last().Controls.OfType<NodeHideList>().Single();
            DataGridView dg = Kongjian<DataGridView>(hide, "dataGridView1");
            // rows: 张明 (hidden by the copy, 3 nodes, 1 copy), 张武 (5 nodes, no copy)
            Assert.Equal(new[] { "张明", "张武" }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
            Assert.Equal(new object[] { 3, 5 }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
            Assert.Equal(new object[] { 1, 0 }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value).ToArray());
            Assert.Equal("隐藏节点 2 个", Kongjian<Label>(hide, "shulianglabel").Text);
            Func<string> xuan = () => string.Join(",", hide.GetDicSelectNode.Keys.Select(n => n.Items[0].Text));
            // The selection buttons select the nodes with a copy, the nodes without one, the
            // inverse, all and none; the xuan helper reads the resulting selection.
            Kongjian<Button>(hide, "yesfubenbutton").PerformClick();
            Assert.Equal("张明", xuan());
            Kongjian<Button>(hide, "nofubenbutton").PerformClick();
            Assert.Equal("张武", xuan());
            Kongjian<Button>(hide, "fanxuanbutton").PerformClick();
            Assert.Equal("张明", xuan());
            Kongjian<Button>(hide, "allbutton").PerformClick();
            Assert.Equal("张明,张武", xuan());
            Kongjian<Button>(hide, "noxuanbutton").PerformClick();
            Assert.Equal("", xuan());
            // The grid click handler is private, so it is invoked with a click on row 0. It
            // selects the tab holding that node's copy, which is index 1.
            typeof(NodeHideList).GetMethod("dataGridView1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(hide, new object[] { dg, new DataGridViewCellEventArgs(0, 0) });
            Assert.Equal(1, win.bodytabControl.SelectedIndex);

            // 再设一次面板：列表重建而不叠加
            hide.ShixituPanel = panel;
            Assert.Equal(2, dg.Rows.Count);
            Assert.Equal("隐藏节点 2 个", Kongjian<Label>(hide, "shulianglabel").Text);
            Kongjian<Button>(hide, "allbutton").PerformClick();
            Assert.Equal("张明,张武", xuan());
            hide.FindForm().Close();
        }

        [Fact]
        public void Shishu_Rulers_Take_Values_And_Copy_Them_To_The_Others()
        {
            ShixituIndex win = Zaixian();
            TreePanel panel = Panel(win);
            Dang<AddFuben>(f => Kongjian<Button>(f, "okbutton").PerformClick());
            Caidan(Youjian(panel, Zhongxin(panel, "5")), "创建副本").PerformClick();
            Kongjian<Button>(win, "shishubutton").PerformClick();
            Form chuang = Application.OpenForms.Cast<Form>().Last();
            // The ruler window holds one ShishuSetupCtr per chart tab.
            List<ShishuSetupCtr> ctrs = chuang.Controls[0].Controls.OfType<ShishuSetupCtr>().ToList();
            Assert.Equal(2, ctrs.Count);
            // GetLastDicLv gave 张太公's saved 1 世; the copy starts at its own generation
            Assert.True(Fuwuqijia.Until(() => Kongjian<TextBox>(ctrs[0], "shishutextBox").Text == "1"));
            Assert.Equal("世", Kongjian<ComboBox>(ctrs[0], "danweicomboBox").Text);
            Assert.Equal("3", Kongjian<TextBox>(ctrs[1], "shishutextBox").Text);
            Assert.Equal("世", Kongjian<ComboBox>(ctrs[1], "danweicomboBox").Text);

            Kongjian<TextBox>(ctrs[0], "shishutextBox").Text = "5";
            Kongjian<ComboBox>(ctrs[0], "danweicomboBox").Text = "传";
            Kongjian<CheckBox>(ctrs[0], "chicheckBox").Checked = false;
            // "All the same" copies the number, unit and check box to every other ruler. Each
            // ruler's small tree then shows the number followed by the unit, for example "5传".
            Kongjian<FlowLayoutPanel>(ctrs[0], "flowLayoutPanel1").ContextMenuStrip.Items["全部相同ToolStripMenuItem"].PerformClick();
            Assert.Equal("5", Kongjian<TextBox>(ctrs[1], "shishutextBox").Text);
            Assert.Equal("传", Kongjian<ComboBox>(ctrs[1], "danweicomboBox").Text);
            Assert.False(Kongjian<CheckBox>(ctrs[1], "chicheckBox").Checked);
            ShishuPanel chi = Kongjian<FlowLayoutPanel>(ctrs[1], "flowLayoutPanel1").Controls.OfType<ShishuPanel>().Single();
            Assert.Equal("5传", chi.TreeAtt.BootNodeAtt.Items[0].Text);

            Kongjian<TextBox>(ctrs[1], "shishutextBox").Text = "7";
            // "Before same as this" copies only to the earlier rulers, so ruler 0 takes 7.
            Kongjian<FlowLayoutPanel>(ctrs[1], "flowLayoutPanel1").ContextMenuStrip.Items["前与此同ToolStripMenuItem"].PerformClick();
            Assert.Equal("7", Kongjian<TextBox>(ctrs[0], "shishutextBox").Text);

            // 世数空着时，相同的菜单什么也不抄
            Kongjian<TextBox>(ctrs[1], "shishutextBox").Text = "";
            foreach (string item in new[] { "前与此同ToolStripMenuItem", "后与此同ToolStripMenuItem", "全部相同ToolStripMenuItem" })
            {
                Kongjian<FlowLayoutPanel>(ctrs[1], "flowLayoutPanel1").ContextMenuStrip.Items[item].PerformClick();
            }
            // With an empty number, none of the three copy menus writes anything, so ruler 0 keeps
            // 7.
            Assert.Equal("7", Kongjian<TextBox>(ctrs[0], "shishutextBox").Text);
            chuang.Hide();
        }

        [Fact]
        public void ShishuSetupCtr_Sizes_The_Ruler_In_Both_Layouts()
        {
            // A copy of the depth-2 tree is used so that the ruler does not change the panel's own
            // tree. Its small tree has one node per generation, so 3 nodes.
            TreeAtt t = Panel(Zaixian(2)).TreeAtt.Copy();
            using (ShishuSetupCtr ctr = new ShishuSetupCtr())
            {
                ctr.Width = 10;
                ctr.TreeAtt = t;
                // again once the labels have been laid out with the tree's name
                ctr.set();
                ShishuPanel chi = Kongjian<FlowLayoutPanel>(ctr, "flowLayoutPanel1").Controls.OfType<ShishuPanel>().Single();
                Assert.Equal(3, chi.TreeAtt.NodeAtts.Count);
                Func<string, int> g = n => Kongjian<Control>(ctr, n).Height;
                Func<string, int> k = n => Kongjian<Control>(ctr, n).Width;
                // In the horizontal layout the width is the larger of the set width, 10, and the
                // small tree's width. The height stacks the tree, the labels, the text box and the
                // check box, plus 100.
                Assert.Equal(Math.Max(10, chi.TreeAtt.Width), ctr.Width);
                Assert.Equal(chi.TreeAtt.Height + g("namelabel") + g("label1") + g("shishutextBox") + g("chicheckBox") + 100, ctr.Height);

                t.Layout = Layout.Vertical;
                t.UpdataNodeAtt();
                ctr.TreeAtt = t;
                ctr.set();
                chi = Kongjian<FlowLayoutPanel>(ctr, "flowLayoutPanel1").Controls.OfType<ShishuPanel>().Single();
                // In the vertical layout the same sizing is turned: the height is at least 40, and
                // the parts are added along the width.
                Assert.Equal(Math.Max(40, chi.TreeAtt.Height), ctr.Height);
                Assert.Equal(chi.TreeAtt.Width + k("namelabel") + k("label1") + k("shishutextBox") + k("chicheckBox") + 100, ctr.Width);
            }
        }

        [Fact]
        public void Yis_Round_Trip_Opens_The_Same_Charts_In_Two_Windows()
        {
            ShixituIndex win = Zaixian();
            TreePanel panel = Panel(win);
            Dang<AddFuben>(f => Kongjian<Button>(f, "okbutton").PerformClick());
            Caidan(Youjian(panel, Zhongxin(panel, "3")), "创建副本").PerformClick();
            // A fresh GUID name keeps the file from clashing with other runs, and the finally
            // block deletes it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".yis");
            win.Baocun(path);
            try
            {
                ShixituIndex six = new ShixituIndex();
                six.Show();
                // A new window opening the file must restore both tabs with the same node order,
                // the hidden node 3, and the copy's menu.
                six.Open(path);
                Assert.Equal(new[] { "张太公世系图", "张武支" }, six.bodytabControl.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                TreePanel a = Panel(six), b = Panel(six, 1);
                Assert.Equal(panel.TreeAtt.NodeAtts.Select(n => n.Items[0].Text), a.TreeAtt.NodeAtts.Select(n => n.Items[0].Text));
                Assert.False(a.TreeAtt.NodeAtts.First(n => n.Id == "3").Display);
                // Sorting by length and then by text orders these numeric ids numerically, so "8"
                // comes before "11".
                Assert.Equal(new[] { "3", "7", "8", "11", "12" }, b.TreeAtt.NodeAtts.Select(n => n.Id).OrderBy(s => s.Length).ThenBy(s => s).ToArray());
                Assert.NotNull(b.ContextMenuStrip);
                six.Close();
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
