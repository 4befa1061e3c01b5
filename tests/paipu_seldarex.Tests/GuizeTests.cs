/*
 * Checks that choosing a TiliEnum value on TiliData gives the matching tiliDs subtype, and that
 * for 欧式 and 苏式 the field list follows Banmian. It also checks that TreeAtt.Copy and NodeAtt.Copy
 * make independent copies that keep parent links. Finally it checks that NumAndCh.NumToChinese and
 * TreeXinxiList.TreeLeve turn tree depth into generation labels. The helper Shu builds a
 * single-chain tree that both the copy test and the label test start from.
 */
using System.Linq;
using DorneRo;
using WcfService_seldarex_i;
using Xunit;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 体例映射、深拷贝、世数标尺的中文数字
    /// </summary>
    public class GuizeTests
    {
        [Fact]
        public void TiliEnum_Maps_To_Tilids_And_Oushi_Fields()
        {
            // Only Tili is assigned, so these asserts rely on Tilids following Tili with no
            // further call.
            Assert.IsType<tiliDs_digui>(new TiliData { Tili = TiliEnum.递归式 }.Tilids);
            Assert.IsType<tiliDs_binglie>(new TiliData { Tili = TiliEnum.并列式 }.Tilids);
            Assert.IsType<tiliDs_hunhe>(new TiliData { Tili = TiliEnum.混合式 }.Tilids);
            foreach (TiliEnum t in new[] { TiliEnum.欧式, TiliEnum.苏式 })
            {
                TiliAndStyle ts = new TiliAndStyle();
                ts.Tilidata.Tili = t;
                Assert.Equal(t, ts.Tilidata.Tilids.tilienum);
                ((tiliDs_oushi)ts.Tilidata.Tilids).Banmian.value = 3;
                var names = ts.GetziduanList.Select(z => z.Name).ToList();
                Assert.Contains("世数1", names);
                Assert.Contains("名3", names);
                Assert.DoesNotContain("名4", names);
                Assert.DoesNotContain("配偶名1", names);
                Assert.Contains("提", names);
                Assert.Contains("纲", names);
            }
            // A fresh TiliAndStyle, with Tili never set, is expected to expose a plain 名 field
            // instead of numbered ones.
            TiliAndStyle digui = new TiliAndStyle();
            Assert.Contains("名", digui.GetziduanList.Select(z => z.Name));
        }

        /// <summary>
        /// Builds a chain of shendu nodes, each with one item whose Text is its 1-based depth and
        /// whose NodeAtt points back to its own node. For shendu 3 this gives root "1" → "2" → "3",
        /// and any value below 2 gives only the root.
        /// </summary>
        private static TreeAtt Shu(int shendu)
        {
            NodeAtt boot = new NodeAtt();
            boot.Items.Add(new ItemAtt { Text = "1", NodeAtt = boot });
            NodeAtt n = boot;
            for (int i = 2; i <= shendu; i++)
            {
                NodeAtt c = new NodeAtt();
                c.Items.Add(new ItemAtt { Text = i.ToString(), NodeAtt = c });
                n.AddChild(c);
                n = c;
            }
            TreeAtt t = new TreeAtt();
            t.BootNodeAtt = boot;
            return t;
        }

        [Fact]
        public void Copy_Keeps_Tree_And_Shares_Nothing()
        {
            TreeAtt t = Shu(3);
            TreeAtt c = t.Copy();
            Assert.Equal(3, c.NodeAtts.Count);
            Assert.Equal("3", c.BootNodeAtt.Childs[0].Childs[0].Items[0].Text);
            // The copied child's Parent must be the copied root, not the original root.
            Assert.Same(c.BootNodeAtt, c.BootNodeAtt.Childs[0].Parent);
            // Changing the copy's text and children must leave the original untouched, which shows
            // that items and child lists are not shared.
            c.BootNodeAtt.Items[0].Text = "x";
            c.BootNodeAtt.Childs.Clear();
            Assert.Equal("1", t.BootNodeAtt.Items[0].Text);
            Assert.Single(t.BootNodeAtt.Childs);

            // Copying a mid-level node also copies its descendants.
            NodeAtt n = t.BootNodeAtt.Childs[0].Copy();
            Assert.Equal("3", n.Childs[0].Items[0].Text);
            Assert.NotSame(t.BootNodeAtt.Childs[0], n);
        }

        [Fact]
        public void TreeLeve_Labels_Use_Chinese_Numerals()
        {
            Assert.Equal("一", NumAndCh.NumToChinese("1"));
            Assert.Equal("十", NumAndCh.NumToChinese("10"));
            Assert.Equal("十二", NumAndCh.NumToChinese("12"));
            Assert.Equal("二十一", NumAndCh.NumToChinese("21"));
            // 105 has no tens digit, so 零 fills that gap.
            Assert.Equal("一百零五", NumAndCh.NumToChinese("105"));
            TreeAtt t = Shu(3);
            // Starting at 10 over the three-level chain, the depths become 10, 11 and 12. With
            // false they are written in Chinese numerals, and with true in Arabic digits, so the
            // last label is "12世".
            ShishuPanel zh = TreeXinxiList.TreeLeve(t, 10, "世", false);
            Assert.Equal(new[] { "十世", "十一世", "十二世" }, zh.TreeAtt.NodeAtts.Select(a => a.Items[0].Text));
            ShishuPanel sz = TreeXinxiList.TreeLeve(t, 10, "世", true);
            Assert.Equal("12世", sz.TreeAtt.NodeAtts.Last().Items[0].Text);
        }
    }
}
