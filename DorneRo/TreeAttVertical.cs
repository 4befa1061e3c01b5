/*
 * Lays out a tree whose levels run left to right, writing each NodeAtt's Location and each LineAtt
 * into the shared TreeAtt. Star runs its passes in order: X from ancestor widths, Y per level with
 * parents recentred over their children, a shift toward the node named by UpAlignNodeatt, a
 * downward move if that left any Y negative, then the total size and the connecting lines. Within
 * a level list, index 0 is topmost and Y grows with the index. Each pass reads positions the
 * earlier ones wrote, so the order in Star matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DorneRo
{
    /// <summary>
    /// 纵向树
    /// </summary>
    class TreeAttVertical
    {
        /// <summary>
        /// Tree whose nodes, level lists and size every pass reads and overwrites in place.
        /// </summary>
        TreeAtt TreeAtt;

        public TreeAttVertical(TreeAtt TreeAtt)
        {
            this.TreeAtt = TreeAtt;
        }

        /// <summary>
        /// 开始
        /// </summary>
        public void Star()
        {
            JishuanY();//计算出Y轴位置，需要先计算出高度
            JishuanX();//计算出X轴位置，需要先计算出宽度
            Upalign(TreeAtt.UpAlignNodeatt);//决定谁为中心轴，需要先计算出Y
            UpalignPianyi();//偏移
            JishuWidthAndHeight();
            SetLines();//设置线条坐标，需要先计算出所有的X,Y位置
        }

        /// <summary>
        /// 计算出X轴位置，需要先计算出宽度
        /// </summary>
        protected void JishuanX()
        {
            // X is the sum, over every ancestor, of its Width plus JuliChild, and the root stays
            // at 0. Example: a root with Width 120 and JuliChild 30 puts its children at X 150.
            foreach (NodeAtt node in TreeAtt.NodeAtts)
            {
                int x = 0;
                NodeAtt p = node;
                while (p != TreeAtt.BootNodeAtt)
                {
                    x += p.Parent.Width + p.Parent.JuliChild;
                    p = p.Parent;
                }
                node.Location.X = x;
            }
        }

        /// <summary>
        /// 计算出Y轴位置，需要先计算出高度
        /// </summary>
        protected void JishuanY()
        {
            // Max and Min throw on an empty DicNoeAtt.
            int maxleve = TreeAtt.DicNoeAtt.Keys.Max();
            int minleve = TreeAtt.DicNoeAtt.Keys.Min();
            // Filled deepest level first, which is also the order XiuzhengY centres nodes, so a
            // node's children are settled before it is centred.
            List<NodeAtt> xiuzhengnodelist = new List<NodeAtt>();
            #region 计算出基本的Y轴位置
            //计算两两相临节点间的Y距离
            for (int leve = maxleve; leve >= minleve; leve--)
            {
                List<NodeAtt> nodes = TreeAtt.DicNoeAtt[leve];
                int y = 0;
                // No item overhang is reserved here: each node starts where the previous node's
                // Height and JuliBrother end.
                for (int i = 0; i < nodes.Count; i++)
                {
                    nodes[i].Location.Y = y;
                    y += nodes[i].Height + nodes[i].JuliBrother;
                    xiuzhengnodelist.Add(nodes[i]);
                }
            }
            #endregion
            //根据子节点中心线来调整节点
            //根据父节点中心线+子树中心姐调整
            foreach (NodeAtt node in xiuzhengnodelist)
            {
                XiuzhengY(node);
            }
        }

        /// <summary>
        /// 修正Y坐标
        /// </summary>
        /// <param name="node"></param>
        protected void XiuzhengY(NodeAtt node)
        {
            if (node.Childs.Count == 0 || !node.Display)
            {
                return;
            }
            // The first child is topmost and the last bottommost; the target is the bottom, top or
            // midpoint Y. Example: children at 0 and 200 with Center give 100.
            int firsty = node.Childs.FirstOrDefault().Location.Y;
            int lasty = node.Childs.LastOrDefault().Location.Y;
            int centery = 0;
            switch (TreeAtt.NodeAlign)
            {
                case NodeAlign.LeftOrBottom:
                    centery = lasty;
                    break;
                case NodeAlign.RigthOrTop:
                    centery = firsty;
                    break;
                case NodeAlign.Center:
                    centery = firsty + (lasty - firsty) / 2;
                    break;
                default:
                    centery = firsty + (lasty - firsty) / 2;
                    break;
            }
            int deltaY = Math.Abs(centery - node.Location.Y);
            // A node above its target moves down with everything below it on its level, then
            // NodesTop runs; a node below the target pushes its descendants down instead. Example:
            // node at Y 40, target 100 gives deltaY 60 and the first branch.
            if (node.Location.Y <= centery)
            {
                #region 下移*部分节点
                NodesBottom(node, deltaY);
                NodesTop(node, deltaY);
                #endregion
            }
            else
            {
                HoudaiBottom(node, deltaY);
            }
        }

        /// <summary>
        /// Moves the subtree down by rx: the top child and everything below it on that level shift,
        /// then the step repeats one level down, through that child if it has displayed children,
        /// or else through the nearest node below it on the level that has.
        /// </summary>
        protected void HoudaiBottom(NodeAtt node, int rx)
        {
            NodeAtt nodefirst = node.Childs.FirstOrDefault();
            NodesBottom(nodefirst, rx);
            if (nodefirst.Childs.Count > 0 && nodefirst.Display)
            {
                HoudaiBottom(nodefirst, rx);
            }
            else
            {
                for (int i = TreeAtt.DicNoeAtt[nodefirst.Leve].IndexOf(nodefirst); i < TreeAtt.DicNoeAtt[nodefirst.Leve].Count; i++)
                {
                    if (TreeAtt.DicNoeAtt[nodefirst.Leve][i].Childs.Count > 0 && TreeAtt.DicNoeAtt[nodefirst.Leve][i].Display)
                    {
                        HoudaiBottom(TreeAtt.DicNoeAtt[nodefirst.Leve][i], rx);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shifts from the bottom of the level up to and including node; a node missing from its
        /// level list would shift the whole level.
        /// </summary>
        protected void NodesBottom(NodeAtt node, int rx)
        {
            List<NodeAtt> temps = TreeAtt.DicNoeAtt[node.Leve];
            for (int i = temps.Count - 1; i >= 0; i--)
            {
                NodeAtt item = temps[i];
                item.Location.Y += rx;

                if (item == node)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Collects the siblings with displayed children that precede node, and meeting node among
        /// them empties the list and stops; any collected siblings are then placed upward from
        /// node's Y, each step subtracting Height minus JuliBrother.
        /// </summary>
        protected void NodesTop(NodeAtt node, int rx)
        {
            if (node == TreeAtt.BootNodeAtt)
            {
                return;
            }
            List<NodeAtt> temps = new List<NodeAtt>();
            foreach (NodeAtt item in node.Parent.Childs)
            {
                if (item.Childs.Count > 0 && item.Display)
                {
                    if (item == node)
                    {
                        temps.Clear();
                        break;
                    }
                    temps.Add(item);
                    continue;
                }
            }
            int y = node.Location.Y;
            foreach (NodeAtt item in temps)
            {
                y -= item.Height - item.JuliBrother;
                item.Location.Y = y;
            }
        }

        /// <summary>
        /// 计算出总的宽高
        /// </summary>
        protected void JishuWidthAndHeight()
        {
            TreeAtt.Width = 0;
            TreeAtt.Height = 0;
            foreach (KeyValuePair<int, List<NodeAtt>> node in TreeAtt.DicNoeAtt)
            {
                // The size is measured from each level's last node, its bottommost; only that
                // node's items count for overhangs, though the offsets move every node on the
                // level.
                NodeAtt lastnode = node.Value.LastOrDefault();
                int bl = 0;
                int br = 0;
                int shangpian = 0, zuopian = 0;
                foreach (ItemAtt item in lastnode.Items)
                {
                    // An item above or left of its box shifts the whole level, by the largest
                    // overhang. Lines are routed later from these shifted positions.
                    if (-item.Location.Y > shangpian)
                    {
                        foreach (NodeAtt nt in node.Value)
                        {
                            nt.Location.Y += -item.Location.Y - shangpian;
                        }
                        shangpian = -item.Location.Y;
                    }
                    // Bottom and right overhangs are summed over the items and added to the node's
                    // Height or Width below.
                    if (item.Location.Y + item.Size.Height > lastnode.Height)
                    {
                        bl += item.Location.Y + item.Size.Height - lastnode.Height;
                    }

                    if (-item.Location.X > zuopian)
                    {
                        foreach (NodeAtt nt in node.Value)
                        {
                            nt.Location.X += -item.Location.X - zuopian;
                        }
                        zuopian = -item.Location.X;
                    }
                    if (item.Location.X + item.Size.Width > lastnode.Width)
                    {
                        br += item.Location.X + item.Size.Width - lastnode.Width;
                    }
                }
                bl += lastnode.Height;
                br += lastnode.Width;
                // Keeps the largest bottom and right edge over all levels.
                TreeAtt.Height = TreeAtt.Height > (lastnode.Location.Y + bl) ? TreeAtt.Height : (lastnode.Location.Y + bl);
                TreeAtt.Width = TreeAtt.Width > (lastnode.Location.X + br) ? TreeAtt.Width : (lastnode.Location.X + br);
            }
        }

        /// <summary>
        /// 设置线条坐标，需要先计算出所有的X,Y位置
        /// </summary>
        protected void SetLines()
        {
            // Each non-root node owns one elbow line from its parent's right middle to its own
            // left middle, with Points relative to the line's Location.
            foreach (NodeAtt item in TreeAtt.NodeAtts)
            {
                if (item == TreeAtt.BootNodeAtt)
                {
                    continue;
                }

                Point p1 = item.Parent.Location;
                p1.X = p1.X + item.Parent.Width;
                p1.Y = p1.Y + (item.Parent.Height / 2);
                Point p2 = item.Location;
                p2.Y = p2.Y + (item.Height / 2);

                LineAtt line = item.Line;
                line.Location = new Point();
                line.Location.X = p1.X < p2.X ? p1.X : p2.X;
                line.Location.Y = p1.Y < p2.Y ? p1.Y : p2.Y;

                line.Size = new Size();
                // A zero span becomes line.Width so the box is never empty; the vertical span also
                // gains line.Width.
                line.Size.Width = (Math.Abs(p1.X - p2.X) == 0) ? line.Width : Math.Abs(p1.X - p2.X);
                line.Size.Height = (Math.Abs(p1.Y - p2.Y) == 0) ? line.Width : Math.Abs(p1.Y - p2.Y) + line.Width;

                Point start = p1;
                start.X -= line.Location.X;
                start.Y -= line.Location.Y;

                // The bend sits JuliLine right of the parent: across, up or down at that X, then
                // across to the child. Example: p1 (80,120) and p2 (100,50) give Location (80,50)
                // and points (0,70), (JuliLine,70), (JuliLine,0), (20,0).
                Point startBend = p1;
                startBend.X -= (line.Location.X - item.JuliLine);
                startBend.Y -= line.Location.Y;

                Point end = p2;
                end.X -= line.Location.X;
                end.Y -= line.Location.Y;


                Point endBend = startBend;
                endBend.Y = end.Y;

                line.Points.Clear();
                line.Points.Add(start);
                line.Points.Add(startBend);
                line.Points.Add(endBend);
                line.Points.Add(end);
            }
        }

        /// <summary>
        /// Smallest Y that Upalign gave any node it visited, kept at 0 or below.
        /// </summary>
        private int ypianyi = 0;
        /// <summary>
        /// 最后修正
        /// </summary>
        private void UpalignPianyi()
        {
            // Moves every node down by the deficit so none sits above 0. Example: ypianyi -20 adds
            // 20 to each Y.
            if (ypianyi >= 0)
            {
                return;
            }
            foreach (NodeAtt item in TreeAtt.NodeAtts)
            {
                item.Location.Y -= ypianyi;
            }
        }

        /// <summary>
        /// 对齐那个节点
        /// </summary>
        /// <param name="node"></param>
        protected void Upalign(NodeAtt node = null)
        {
            // Walks from the chosen node to the root: each parent takes its child's Y, and its
            // siblings without displayed children are restacked beside it at the parent's X.
            if (node == null)
            {
                return;
            }
            if (node == TreeAtt.BootNodeAtt)
            {
                return;
            }
            NodeAtt parent = node.Parent;//在偏位置，本次所有节点跟着偏移
            int ry = node.Location.Y - parent.Location.Y;
            parent.Location.Y += ry;
            if (parent.Parent != null)
            {
                List<NodeAtt> ListLeft = new List<NodeAtt>();
                List<NodeAtt> ListRight = new List<NodeAtt>();
                bool bl = true;
                // Siblings before parent lie above it and go to ListRight; those after go to
                // ListLeft, which is stacked below.
                foreach (NodeAtt item in parent.Parent.Childs)
                {
                    if (item == parent)
                    {
                        bl = false;
                        continue;
                    }
                    // Unless UpAlignDisplay is set every sibling is hidden here, so the break
                    // tests below stop the stacking only when it is set.
                    item.Display = TreeAtt.UpAlignDisplay ? item.Display : false;
                    if (bl)
                    {
                        ListRight.Add(item);
                    }
                    else
                    {
                        ListLeft.Add(item);
                    }
                }
                int yr = parent.Location.Y;
                // Below the parent, nearest first, each sibling one Height plus JuliBrother lower
                // than the previous Y.
                foreach (NodeAtt item in ListLeft.ToArray())
                {
                    if (item.Childs.Count > 0 && item.Display)
                    {
                        break;
                    }
                    yr += item.Height + item.JuliBrother;
                    item.Location = new Point(parent.Location.X, yr);
                }
                int yl = parent.Location.Y;
                // Reversed so the nearest sibling above is placed first, each one Height plus
                // JuliBrother higher.
                foreach (NodeAtt item in ListRight.ToArray().Reverse())
                {
                    if (item.Childs.Count > 0 && item.Display)
                    {
                        break;
                    }
                    yl -= item.Height + item.JuliBrother;
                    item.Location = new Point(parent.Location.X, yl);
                }
                // Records the lowest Y among the grandparent's children for UpalignPianyi.
                foreach (NodeAtt item in parent.Parent.Childs)
                {
                    ypianyi = item.Location.Y < ypianyi ? item.Location.Y : ypianyi;
                }
            }
            Upalign(parent);
        }
    }
}
