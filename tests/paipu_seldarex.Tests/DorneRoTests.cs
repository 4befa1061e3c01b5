using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorneRo;
using Xunit;
using static paipu_seldarex.Tests.Caozuo;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 模板设计所依的DorneRo规则：布局、查找条件、单位换算、合并作图的范围
    /// </summary>
    public class DorneRoTests
    {
        private static NodeAtt Jiedian(string text)
        {
            NodeAtt n = new NodeAtt();
            if (text != null) n.Items.Add(new ItemAtt { Text = text, NodeAtt = n });
            return n;
        }

        /// <summary>
        /// 根与两子，节点40x70，子距50，兄弟距20，无条目
        /// </summary>
        private static TreeAtt Shu(Layout layout, Order order, NodeAlign align)
        {
            NodeAtt boot = Jiedian(null);
            boot.AddChild(Jiedian(null));
            boot.AddChild(Jiedian(null));
            TreeAtt t = new TreeAtt { Order = order, NodeAlign = align };
            t.Layout = layout;
            t.BootNodeAtt = boot;
            return t;
        }

        private static Point[] Weizhi(TreeAtt t)
        {
            return new[] { t.BootNodeAtt.Location, t.BootNodeAtt.Childs[0].Location, t.BootNodeAtt.Childs[1].Location };
        }

        [Fact]
        public void Layout_Places_Small_Tree_By_Order_And_NodeAlign()
        {
            foreach (Order o in new[] { Order.RigthToLeft, Order.LeftToRigth })
            {
                // 横向：子代在下，长子在右，次序不变
                Assert.Equal(new[] { new Point(30, 0), new Point(60, 120), new Point(0, 120) }, Weizhi(Shu(Layout.Horizontal, o, NodeAlign.Center)));
                Assert.Equal(0, Shu(Layout.Horizontal, o, NodeAlign.LeftOrBottom).BootNodeAtt.Location.X);
                Assert.Equal(60, Shu(Layout.Horizontal, o, NodeAlign.RigthOrTop).BootNodeAtt.Location.X);
            }
            // 纵向：子代在右，从右到左时长子在上，从左到右时长子在下
            TreeAtt v = Shu(Layout.Vertical, Order.RigthToLeft, NodeAlign.Center);
            Assert.Equal(new[] { new Point(0, 45), new Point(90, 0), new Point(90, 90) }, Weizhi(v));
            Assert.Equal(new Size(130, 160), new Size(v.Width, v.Height));
            Assert.Equal(90, Shu(Layout.Vertical, Order.RigthToLeft, NodeAlign.LeftOrBottom).BootNodeAtt.Location.Y);
            Assert.Equal(0, Shu(Layout.Vertical, Order.RigthToLeft, NodeAlign.RigthOrTop).BootNodeAtt.Location.Y);

            TreeAtt l = Shu(Layout.Vertical, Order.LeftToRigth, NodeAlign.Center);
            NodeAtt zhangzi = l.BootNodeAtt.Childs[0];
            Assert.Equal(new[] { new Point(0, 45), new Point(90, 90), new Point(90, 0) }, Weizhi(l));
            // 再排一次结果不变，子节点次序也不变
            l.UpdataNodeAtt();
            Assert.Same(zhangzi, l.BootNodeAtt.Childs[0]);
            Assert.Equal(new[] { new Point(0, 45), new Point(90, 90), new Point(90, 0) }, Weizhi(l));
            Assert.Equal(90, Shu(Layout.Vertical, Order.LeftToRigth, NodeAlign.LeftOrBottom).BootNodeAtt.Location.Y);
            Assert.Equal(0, Shu(Layout.Vertical, Order.LeftToRigth, NodeAlign.RigthOrTop).BootNodeAtt.Location.Y);
        }

        [Fact]
        public void Upalign_Repacks_Leaf_Sibling_Beside_The_Aligned_Line()
        {
            // 根下：父（有一子）与叶子兄弟；对齐到孙，叶子兄弟排在父旁，隔兄弟距20
            foreach (Layout layout in new[] { Layout.Horizontal, Layout.Vertical })
            {
                NodeAtt boot = Jiedian(null), fu = Jiedian(null), ye = Jiedian(null), sun = Jiedian(null);
                boot.AddChild(layout == Layout.Horizontal ? fu : ye);
                boot.AddChild(layout == Layout.Horizontal ? ye : fu);
                fu.AddChild(sun);
                TreeAtt t = new TreeAtt { Order = Order.RigthToLeft, UpAlignNodeatt = sun };
                t.Layout = layout;
                t.BootNodeAtt = boot;
                Point[] p = { boot.Location, fu.Location, ye.Location, sun.Location };
                if (layout == Layout.Horizontal)
                {
                    Assert.Equal(new[] { new Point(60, 0), new Point(60, 120), new Point(0, 120), new Point(60, 240) }, p);
                }
                else
                {
                    Assert.Equal(new[] { new Point(0, 90), new Point(90, 90), new Point(90, 0), new Point(180, 90) }, p);
                }
            }
        }

        [Fact]
        public void TreePathAndGraphics_Keeps_Hit_Rects_And_Draws_Only_The_Present_Photos()
        {
            NodeAtt boot = Jiedian("张太公"), wen = Jiedian("张文"), wu = Jiedian("张武");
            boot.AddChild(wen);
            boot.AddChild(wu);
            Bitmap xiang = new Bitmap(30, 60);
            using (Graphics g = Graphics.FromImage(xiang)) g.Clear(Color.Red);
            wu.Items[0].Image = xiang;
            TreeAtt t = new TreeAtt();
            t.BootNodeAtt = boot;
            TreePathAndGraphics tpg = new TreePathAndGraphics { TreeAtt = t };
            // 直接画在控件上：画过后条目仍可点选
            using (Control c = new Control())
            {
                tpg.WriteTree(c);
                c.DrawToBitmap(new Bitmap(c.Width, c.Height), c.ClientRectangle);
                Assert.Equal(3, tpg.SelectItemRects.Count);
            }
            // 删去有像的张武，张文移到其位：张武的像不再画出
            wu.Remove();
            t.UpdataNodeAtt();
            tpg.TreeAtt = t;
            Rectangle r = tpg.SelectItemRects.Single(k => k.Value.Text == "张文").Key;
            Assert.Equal(r, new Rectangle(0, 120, 30, 60));
            Assert.NotEqual(Color.Red.ToArgb(), tpg.WriteTree().GetPixel(r.X + 2, r.Y + 2).ToArgb());
        }

        [Fact]
        public void FindItemAttAndBiaoshi_Conditions()
        {
            NodeAtt boot = Jiedian("张太公");
            boot.AddChild(Jiedian("张文"));
            boot.AddChild(Jiedian("张武"));
            TreeAtt t = new TreeAtt();
            t.BootNodeAtt = boot;
            TreePanel tp = new TreePanel { TreeAtt = t };

            FindItemAttAndBiaoshi f = new FindItemAttAndBiaoshi { TreePanel = tp, Items = new List<int> { 0 }, Text = " 张文 " };
            Assert.True(f.Find());
            Assert.True(f.IsBiaoshi);
            Assert.Equal(new[] { "张文" }, f.ItemAtts.Select(i => i.Text));

            f = new FindItemAttAndBiaoshi { TreePanel = tp, Items = new List<int> { 0 }, Text = "张", AllText = false };
            Assert.True(f.Find());
            Assert.Equal(3, f.ItemAtts.Count);

            // 长度条件自左而右折叠：3 不大于5（与）为假，等于3（或）为真
            f = new FindItemAttAndBiaoshi { TreePanel = tp, Items = new List<int> { 0 } };
            f.TextLenCondition.Add(new KeyValuePair<LenCondition, int>(LenCondition.大于, 5), AndOr.与);
            f.TextLenCondition.Add(new KeyValuePair<LenCondition, int>(LenCondition.等于, 3), AndOr.或);
            Assert.True(f.Find());
            Assert.Equal(new[] { "张太公" }, f.ItemAtts.Select(i => i.Text));

            // 树级条件不符：不找条目；找不到条目也算没找到
            f = new FindItemAttAndBiaoshi { TreePanel = tp, Items = new List<int> { 0 }, Text = "张文" };
            f.LeveLenCondition.Add(new KeyValuePair<LenCondition, int>(LenCondition.大于等于, 3), AndOr.与);
            Assert.False(f.Find());
            Assert.False(f.IsBiaoshi);
            f = new FindItemAttAndBiaoshi { TreePanel = tp, Items = new List<int> { 0 }, Text = "李" };
            Assert.False(f.Find());
        }

        [Fact]
        public void DanweiHuanshuan_Converts_Units_At_Ppi()
        {
            Assert.Equal(300, DanweiHuanshuan.GetXiangshu(1M, DanWei.英寸, 300));
            Assert.Equal(300, DanweiHuanshuan.GetXiangshu(2.54M, DanWei.厘米, 300));
            Assert.Equal(300, DanweiHuanshuan.GetXiangshu(25.4M, DanWei.毫米, 300));
            Assert.Equal(11, DanweiHuanshuan.GetXiangshu(1M, DanWei.毫米, 300));
            Assert.Equal(7, DanweiHuanshuan.GetXiangshu(7.9M, DanWei.像素, 300));
            Assert.Equal(2.54M, DanweiHuanshuan.GetChichun(300, DanWei.厘米, 300));
            Assert.Equal(50.8M, DanweiHuanshuan.GetChichun(600, DanWei.毫米, 300));
            Assert.Equal(0.5M, DanweiHuanshuan.GetChichun(150, DanWei.英寸, 300));
            Assert.Equal(77M, DanweiHuanshuan.GetChichun(77, DanWei.像素, 300));
        }

        [Fact]
        public void Node_Takes_A_New_NodeAtt_After_Load()
        {
            Form f = new Form();
            Node node = new Node { NodeAtt = Jiedian("张文") };
            f.Controls.Add(node);
            f.Show();
            try
            {
                NodeAtt na = Jiedian("张武");
                na.Width = 60;
                na.Height = 90;
                node.NodeAtt = na;
                node.NodeAtt = na;
                Assert.Equal(new Size(60, 90), node.Size);
                Assert.Equal(90, na.Height);
                Assert.Equal(new[] { "张武" }, f.Controls.OfType<Item>().Select(i => i.ItemAtt.Text));
                Shubiao(node, "OnMouseDown", MouseButtons.Left, new Point(1, 1));
                Shubiao(node, "OnMouseMove", MouseButtons.Left, new Point(1, 1));
            }
            finally
            {
                f.Dispose();
            }
        }

        [Fact]
        public void ItemBiaoshi_Arrow_Moves_One_Pixel_After_ItemAtt_Set_Twice()
        {
            ItemAtt ia = Jiedian("张文").Items[0];
            ItemBiaoshi b = new ItemBiaoshi();
            b.ItemAtt = ia;
            b.ItemAtt = ia;
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { new KeyEventArgs(Keys.Right) });
            Assert.Equal(1, b.Location.X);
            Assert.Equal(1, ia.Location.X);
        }

        [Fact]
        public void ShuoFangCtr_Scales_Children_Down_To_Zero_Height()
        {
            Panel p = new Panel { Size = new Size(400, 200) };
            Label l = new Label { Bounds = new Rectangle(10, 20, 100, 40) };
            p.Controls.Add(l);
            new ShuoFangCtr(p);
            p.Height = 0;
            Assert.Equal(new Rectangle(10, 0, 100, 0), l.Bounds);
        }

        [Fact]
        public void NodeAtt_Copy_Leaves_A_Form_Subscriber_Behind()
        {
            Form f = new Form();
            NodeAtt na = Jiedian("张文");
            na.AnyChanged += n => f.Text = n.Width.ToString();
            NodeAtt copy = na.Copy();
            copy.Width = 80;
            Assert.Equal("", f.Text);
            Assert.Equal("张文", copy.Items[0].Text);
        }

        [Fact]
        public void ZhuheZuotu_Picture_Covers_Union_Of_Trees()
        {
            TreeAtt a = new TreeAtt { Location = new Point(10, 20), Width = 100, Height = 50 };
            TreeAtt b = new TreeAtt { Location = new Point(200, 0), Width = 30, Height = 30 };
            ZhuheZuotu z = new ZhuheZuotu();
            z.BaseAtts.Add(a);
            z.BaseAtts.Add(b);
            Assert.Equal(new Size(220, 70), z.WritePNG().Size);

            // 离合图一角的树：条目底色随树移动，与外框对齐
            NodeAtt n = Jiedian(" ");
            n.Items[0].BackColor = Color.Blue;
            TreeAtt c = new TreeAtt();
            c.BootNodeAtt = n;
            c.Location = new Point(100, 0);
            z = new ZhuheZuotu();
            z.BaseAtts.Add(new TreeAtt { Width = 10, Height = 10 });
            z.BaseAtts.Add(c);
            Bitmap tu = z.WritePNG();
            Assert.Equal(Color.Blue.ToArgb(), tu.GetPixel(115, 30).ToArgb());
            Assert.Equal(0, tu.GetPixel(5, 5).A);
        }
    }
}
