/*
 * Exercises the chart template designer and the local-data import that builds a tree from a
 * DataTable. The first test drives the designer with synthetic mouse drags to resize the node and
 * draw items. It maps a field, saves, reopens the template in a second designer, and then builds a
 * tree from a snapshot of the service's renwu table. The other tests build small tables with Biao
 * and check ZuoShu's sibling order, daughter filtering, depth cut and per-node photo fetching. The
 * saved template at ShixituMuban.Lujing is process-wide state, so the test that writes it deletes
 * it both before and after.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DorneRo;
using paipu_seldarex.shixitu;
using Xunit;
using static paipu_seldarex.Tests.Caozuo;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 世系图模板设计与本地数据导入
    /// </summary>
    public class ShixituMubanTests
    {
        /// <summary>
        /// Presses the left button at (x, y), sends a single move to (x + dx, y + dy) and releases
        /// there, all in c's client coordinates. Because there is only one move, the control sees
        /// the end point directly and no intermediate positions; a zero offset amounts to a plain
        /// click.
        /// </summary>
        private static void Tuodong(Control c, int x, int y, int dx, int dy)
        {
            Shubiao(c, "OnMouseDown", MouseButtons.Left, new Point(x, y));
            Shubiao(c, "OnMouseMove", MouseButtons.Left, new Point(x + dx, y + dy));
            Shubiao(c, "OnMouseUp", MouseButtons.Left, new Point(x + dx, y + dy));
        }

        [Fact]
        public void Sheji_Draws_Moves_Maps_Saves_And_Chart_Uses_It()
        {
            // Removing any saved template makes the designer open without one, and the finally
            // block removes it again so later tests do not load this test's layout.
            File.Delete(ShixituMuban.Lujing);
            try
            {
                ShixituYuanshu f = new ShixituYuanshu();
                f.Show();
                Panel sheji = Kongjian<Panel>(f, "shejiPanel");
                Node node = sheji.Controls.OfType<Node>().Single();
                // 拉大节点（右下控制点），再画两个条目
                Tuodong(node, 1, 1, 0, 0);
                Label youxia = sheji.Controls.OfType<Label>().Single(l => l.Name == "pickbox4" && l.Visible);
                // Dragging the bottom-right box by (80,60) ends at 120x130, so the node started at
                // 40x70 (120 - 80 = 40, 130 - 60 = 70).
                Tuodong(youxia, 2, 2, 80, 60);
                Assert.Equal(new Size(120, 130), new Size(node.NodeAtt.Width, node.NodeAtt.Height));
                Assert.Equal(new Point(node.Right, node.Bottom), youxia.Location);
                // A drag inside the node draws a new item covering the dragged rectangle, here
                // (40,5) to (70,55). The items are named on from the existing first item, so the
                // list becomes 条目2 and then 条目3.
                Tuodong(node, 40, 5, 30, 50);
                Tuodong(node, 80, 60, 30, 60);
                Assert.Equal(new[] { "名字", "条目2", "条目3" }, node.NodeAtt.Items.Select(i => i.Name));
                ItemAtt att = node.NodeAtt.Items[1];
                // The new item keeps a back-reference to the very NodeAtt that owns it, not to a
                // copy.
                Assert.Same(node.NodeAtt, att.NodeAtt);
                Assert.Equal(new Rectangle(40, 5, 30, 50), new Rectangle(att.Location, att.Size));

                // 条目经PickBox移动、改大小；松开鼠标即选中它
                Item item = sheji.Controls.OfType<Item>().Single(i => i.ItemAtt == att);
                // Moving the item by (10,5) puts it at (50,10) with size 30x50. Dragging its
                // top-left box by (-4,-2) then gives (46,8) and 34x52, which is the rectangle
                // asserted below.
                Tuodong(item, 3, 3, 10, 5);
                Label zuoshang = sheji.Controls.OfType<Label>().Single(l => l.Name == "pickbox0" && l.Visible);
                Tuodong(zuoshang, 2, 2, -4, -2);
                Fuwuqijia.Until(() => false, 1);
                Assert.Equal(new Rectangle(46, 8, 34, 52), new Rectangle(att.Location, att.Size));
                // Moving and resizing through the pick boxes must not add items, so the count
                // stays at three.
                Assert.Equal(3, sheji.Controls.OfType<Item>().Count());

                // These edits land on the item selected by the last mouse release, 条目2, as the
                // saved text and the field map asserted below show.
                Kongjian<TextBox>(f, "neirongTextBox").Text = "世数";
                Kongjian<ComboBox>(f, "ziduanComboBox").Text = "shishu";
                Kongjian<ComboBox>(f, "layoutComboBox").SelectedIndex = 1;
                ((ToolStrip)Kongjian<Control>(f, "toolStrip1")).Items["baocunButton"].PerformClick();
                f.Close();

                // Get reads back the file that the save button wrote. Layout index 1 in the combo
                // box comes back as Layout.Vertical.
                ShixituMuban mb = ShixituMuban.Get();
                Assert.Equal(DorneRo.Layout.Vertical, mb.TreeAtt.Layout);
                ItemAtt a2 = mb.NodeAtt.Items.Single(i => i.Name == "条目2");
                Assert.Equal(new Rectangle(46, 8, 34, 52), new Rectangle(a2.Location, a2.Size));
                Assert.Equal("世数", a2.Text);
                // Only items given a field appear in ItemAtFields, so 条目3, which has none, is
                // absent.
                Assert.Equal(new[] { "名字:mingzhi", "条目2:shishu" }, mb.ItemAtFields.Select(z => z.ItemName + ":" + z.FieldName));

                // A fresh designer must rebuild all three items from the saved file.
                ShixituYuanshu f2 = new ShixituYuanshu();
                f2.Show();
                Assert.Equal(3, Kongjian<Panel>(f2, "shejiPanel").Controls.OfType<Item>().Count());
                f2.Close();

                // 在线数据（服务的renwu）照此模板成图
                DataTable renwu;
                var shuju = Fuwuqijia.Start().Fuwu.Shuju;
                // The copy is taken under the service's Suo lock, so ZuoShu works on a detached
                // snapshot that the service thread cannot change while the tree is built.
                lock (shuju.Suo) renwu = shuju["renwu"].Copy();
                // The arguments are the id, parent and sort columns, then the start id (an int
                // here, a string in the later tests), then depth 0. As the local-data test shows,
                // depth 0 keeps every generation.
                TreeAtt t = ShixituBendiDaoru.ZuoShu(renwu, "usernameid", "upid", "paixu", 1, 0, mb);
                Assert.Equal(DorneRo.Layout.Vertical, t.Layout);
                Assert.Equal("张太公", t.BootNodeAtt.Items[0].Text);
                Assert.Equal("1", t.BootNodeAtt.Items[1].Text);
                // 条目3 has no field mapping, so its text stays empty, while 条目2 gets the shishu
                // value.
                Assert.Equal("", t.BootNodeAtt.Items[2].Text);
                Assert.Equal(new Size(120, 130), new Size(t.BootNodeAtt.Width, t.BootNodeAtt.Height));
                Assert.True(t.NodeAtts.Count > 3);
            }
            finally
            {
                File.Delete(ShixituMuban.Lujing);
            }
        }

        /// <summary>
        /// 本地数据的表：编号、父编号、姓名、性别、排序
        /// </summary>
        private static DataTable Biao()
        {
            // No field map points at the 性别 column, yet the daughter test depends on it, so ZuoShu
            // must read that column by its name.
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("fu", typeof(int));
            dt.Columns.Add("xingming");
            dt.Columns.Add("性别");
            dt.Columns.Add("px", typeof(int));
            return dt;
        }

        [Fact]
        public void BendiDaoru_Table_To_Tree_Drops_Daughters_And_Cuts_Depth()
        {
            DataTable dt = Biao();
            // The tree is 1 → {2 (px 1), 3 (daughter, px 2)}, with 2 → {6 (px 1), 5 (px 2)}, 6 → 7
            // and 3 → 4.
            dt.Rows.Add(1, 0, "甲", "男", 1);
            dt.Rows.Add(2, 1, "乙", "男", 1);
            dt.Rows.Add(3, 1, "丙", "女", 2);
            dt.Rows.Add(4, 3, "丁", "男", 1);
            dt.Rows.Add(5, 2, "戊", "男", 2);
            dt.Rows.Add(6, 2, "己", "男", 1);
            dt.Rows.Add(7, 6, "庚", "男", 1);
            ShixituMuban mb = new ShixituMuban { NodeAtt = new NodeAtt() };
            mb.NodeAtt.Items.Add(new ItemAtt { Name = "名字", NodeAtt = mb.NodeAtt });
            mb.ItemAtFields.Add(new ItemAtField { ItemName = "名字", FieldName = "xingming" });

            TreeAtt t = ShixituBendiDaoru.ZuoShu(dt, "id", "fu", "px", "1", 0, mb);
            // The order is depth-first with siblings sorted by px, so 6 (己) comes before 5 (戊)
            // even though its id is larger.
            Assert.Equal(new[] { "甲", "乙", "己", "庚", "戊", "丙", "丁" }, t.NodeAtts.Select(n => n.Items[0].Text));
            Assert.Equal("3", t.BootNodeAtt.Childs[1].Id);

            // Turning off IsNver on the template's TreeAtt drops the daughter 丙 together with her
            // whole branch, so 丁 goes as well.
            mb.TreeAtt.IsNver = false;
            t = ShixituBendiDaoru.ZuoShu(dt, "id", "fu", "px", "1", 0, mb);
            Assert.Equal(new[] { "甲", "乙", "己", "庚", "戊" }, t.NodeAtts.Select(n => n.Items[0].Text));

            // Depth 2 keeps generations 0 and 1 only. 丙 is also in generation 1 but is still
            // excluded because IsNver remains false.
            t = ShixituBendiDaoru.ZuoShu(dt, "id", "fu", "px", "1", 2, mb);
            Assert.Equal(new[] { "甲", "乙" }, t.NodeAtts.Select(n => n.Items[0].Text));
            Assert.Equal(new[] { 0, 1 }, t.DicNoeAtt.Keys.OrderBy(k => k));
        }

        [Fact]
        public void BendiDaoru_Fetches_The_Photo_Of_Every_Node()
        {
            MemoryStream png = new MemoryStream();
            new Bitmap(4, 4).Save(png, ImageFormat.Png);
            // The reply carries Content-Length and no Connection header, so the client can reuse
            // one connection for several image requests.
            byte[] da = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: image/png\r\nContent-Length: " + png.Length + "\r\n\r\n").Concat(png.ToArray()).ToArray();
            // 照片服务的替身，经代理收请求：每个请求答一张小图，连接不关
            TcpListener fuwu = new TcpListener(IPAddress.Loopback, 0);
            fuwu.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Each accepted connection is served on its own background thread, so the
                        // test process can exit without joining these threads.
                        NetworkStream s = fuwu.AcceptTcpClient().GetStream();
                        new Thread(() =>
                        {
                            StreamReader r = new StreamReader(s);
                            try
                            {
                                for (string l = r.ReadLine(); l != null; l = r.ReadLine())
                                {
                                    // A blank line ends a request's headers. These image requests
                                    // carry no body, so one canned image per blank line answers
                                    // exactly one request.
                                    if (l.Length == 0) s.Write(da, 0, da.Length);
                                }
                            }
                            catch (IOException) { }
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            IWebProxy daili = WebRequest.DefaultWebProxy;
            // The default proxy is global to the process, so every WebRequest, whatever its host,
            // reaches this listener. That is why the paths in the table need no real server behind
            // them.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)fuwu.LocalEndpoint).Port + "/");
            try
            {
                // 姓名一列放照片的路径
                DataTable dt = Biao();
                dt.Rows.Add(1, 0, "/1.jpg", "男", 1);
                dt.Rows.Add(2, 1, "/2.jpg", "男", 1);
                dt.Rows.Add(3, 1, "/3.jpg", "男", 2);
                ShixituMuban mb = new ShixituMuban { NodeAtt = new NodeAtt() };
                mb.NodeAtt.Items.Add(new ItemAtt { Name = "像", NodeAtt = mb.NodeAtt });
                // IsImage makes ZuoShu treat the column value as an image location and put the
                // loaded picture into Items[0].Image.
                mb.ItemAtFields.Add(new ItemAtField { ItemName = "像", FieldName = "xingming", IsImage = true });

                TreeAtt t = ShixituBendiDaoru.ZuoShu(dt, "id", "fu", "px", "1", 0, mb);
                Assert.Equal(3, t.NodeAtts.Count);
                Assert.All(t.NodeAtts, n => Assert.NotNull(n.Items[0].Image));
            }
            finally
            {
                // The proxy is restored so that later tests do not route through the stopped
                // listener.
                WebRequest.DefaultWebProxy = daili;
                fuwu.Stop();
            }
        }
    }
}
