/*
 * Static helpers that build new trees from a TreeAtt. Image renders a trimmed copy of the tree to
 * a Bitmap. TreeLeve builds a chain of labelled nodes, one for each key in the DicNoeAtt range,
 * and wraps it in a ShishuPanel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace DorneRo
{
    public class TreeXinxiList
    {
        public static Image Image(TreeAtt treeAtt)
        {
            TreeAtt n = treeAtt.Copy();
            // With DicNoeAtt keys 0 to 5 the span is 5, which is over 3, so the nodes listed under
            // key 3 (Min+3) are removed; with keys 0 to 3 nothing is removed. An empty DicNoeAtt
            // makes Max throw.
            if (n.DicNoeAtt.Keys.Max() - n.DicNoeAtt.Keys.Min() > 3)
            {
                List<NodeAtt> nl = n.DicNoeAtt[n.DicNoeAtt.Keys.Min() + 3];
                foreach (NodeAtt a in nl)
                {
                    a.Remove();
                }
            }
            n.UpdataNodeAtt();
            return new TreePathAndGraphics { TreeAtt = n }.WriteTree();
        }

        public static ShishuPanel TreeLeve(TreeAtt treeAtt, int minleve, string danwei,bool isnum)
        {
            TreeAtt n = new TreeAtt();
            n.BackColor = treeAtt.BackColor;
            n.Layout = treeAtt.Layout;
            n.NodeAlign = treeAtt.NodeAlign;
            n.Order = treeAtt.Order;
            
            n.ScaleSizeF = treeAtt.ScaleSizeF;
            // The first node and its first item serve as the style template, so the source tree
            // needs at least one node with at least one item.
            NodeAtt na = treeAtt.NodeAtts.FirstOrDefault ();
            NodeAtt mubanNode = new NodeAtt();
            na.CopyTo(mubanNode);
            mubanNode.Display = true;
            ItemAtt mubanItem = new ItemAtt();
            na.Items[0].CopyTo(mubanItem);
            mubanItem.NodeAtt = mubanNode;
            mubanNode.Items.Add(mubanItem);
            int max = treeAtt.DicNoeAtt.Keys.Max() - treeAtt.DicNoeAtt.Keys.Min();
            NodeAtt n1 = null;
            // Builds max+1 nodes, each a child of the previous one. With keys 2 to 4 and minleve 1
            // it makes three nodes labelled 1, 2 and 3, each followed by danwei, written as digits
            // when isnum is true.
            for (int i = 0; i <= max; i++)
            {
                int j = i + minleve;
                string str = isnum?j.ToString() + danwei: WcfService_seldarex_i.NumAndCh.NumToChinese (j.ToString ()) + danwei;
                NodeAtt n2 = mubanNode.Copy();
                n2.Items[0].Text = str;
                // The copied item is pointed at its new owner node.
                n2.Items[0].NodeAtt = n2;
                if (i == 0)
                {
                    n.BootNodeAtt = n2;
                }
                else
                {                  
                    n1.AddChild(n2);
                }
                n1 = n2;
            }
            n.UpdataNodeAtt();
            return new ShishuPanel() { TreeAtt = n };
        }
    }
    class TuodongCopy
    {

    }
}
