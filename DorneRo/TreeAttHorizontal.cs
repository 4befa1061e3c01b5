/*
 * Lays out a tree whose levels stack top to bottom, writing each NodeAtt's Location and each
 * connecting LineAtt into the shared TreeAtt. Star runs the passes in a fixed order: Y from
 * ancestor heights, X per level from the deepest level up with parents recentred over their
 * children, a shift toward the node named by UpAlignNodeatt, a rightward move if that shift went
 * negative, then the total size and the line routes. Within a level list, lower indexes end up
 * further right, because JuliX-style packing in JishuanX places the list's last node leftmost.
 * Each pass reads positions the earlier ones wrote, so the order in Star matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DorneRo
{
    /// <summary>
    /// 横向樹
    /// </summary>
    class TreeAttHorizontal
    {
        /// <summary>
        /// Tree whose nodes, level lists and size every pass reads and overwrites in place.
        /// </summary>
        TreeAtt TreeAtt;

        public TreeAttHorizontal(TreeAtt TreeAtt)
        {
            this.TreeAtt = TreeAtt;
        }

        /// <summary>
        /// 開始
        /// </summary>
        public void Star()
        {
            JishuanY();//計算出Y軸位置，需要先計算出高度
            JishuanX();//計算出X軸位置，需要先計算出Y軸位置和寬度
            Upalign(TreeAtt.UpAlignNodeatt);//決定誰為中心軸，需要先計算出X
            UpalignPianyi();//偏移
            // Runs after the alignment shifts so the size covers final positions; it can still
            // move whole levels for item overhangs before SetLines routes the lines.
            JishuWidthAndHeight();
            SetLines();//設定線條座標，需要先計算出所有的X,Y位置
        }

        /// <summary>
        /// 計算出Y軸位置，需要先計算出高度
        /// </summary>
        protected void JishuanY()
        {
            // Y is the sum, over every ancestor, of that ancestor's Height plus its JuliChild, and
            // the root stays at 0. Example: a root with Height 40 and JuliChild 20 puts its
            // children at Y 60.
            foreach (NodeAtt node in TreeAtt.NodeAtts)
            {
                int y = 0;
                NodeAtt p = node;
                // The walk climbs Parent links until it meets BootNodeAtt, so every node in
                // NodeAtts must descend from it.
                while (p != TreeAtt.BootNodeAtt)
                {
                    y += p.Parent.Height + p.Parent.JuliChild;
                    p = p.Parent;
                }
                node.Location.Y = y;
            }
        }

        /// <summary>
        /// 計算出X軸位置，需要先計算出Y軸位置和寬度
        /// </summary>
        protected void JishuanX()
        {
            // Max and Min throw on an empty DicNoeAtt.
            int maxleve = TreeAtt.DicNoeAtt.Keys.Max();
            int minleve = TreeAtt.DicNoeAtt.Keys.Min();
            // Filled deepest level first, which is also the order XiuzhengX later centres nodes,
            // so a node's children already have their X when it is centred.
            List<NodeAtt> xiuzhengnodelist = new List<NodeAtt>();
            #region 計算出基本的X軸位置
            //計算兩兩相鄰节點間的X距離
            for (int leve = maxleve; leve >= minleve; leve--)
            {
                List<NodeAtt> nodes = TreeAtt.DicNoeAtt[leve];
                int x = 0;//当前节点的x坐標
                // Walks the level from its last node to its first, so the last node gets the
                // smallest X and index 0 ends up rightmost.
                for (int i = nodes.Count - 1; i >= 0; i--)
                {
                    int xzuolin = 0, xyoulin = 0;//左右偏移
                    // The largest left overhang of the node's items is added before the node and
                    // the largest right overhang after it. Example: an item at X -12 puts the node
                    // 12 past the running x.
                    foreach (ItemAtt item in nodes[i].Items)
                    {
                        // Items without text take no room.
                        if (string.IsNullOrEmpty(item.Text))
                        {
                            continue;
                        }
                        //左边
                        if (item.Location.X < 0)
                        {
                            int xz = -item.Location.X;
                            xzuolin = xz > xzuolin ? xz : xzuolin;
                        }
                        //右边
                        if (item.Location.X + item.Size.Width > nodes[i].Width)
                        {
                            int xy = (item.Location.X + item.Size.Width) - nodes[i].Width;
                            xyoulin = xy > xyoulin ? xy : xyoulin;
                        }
                    }
                    x += xzuolin;
                    nodes[i].Location.X = x;
                    // The next slot starts after this node's Width, its JuliBrother gap and its
                    // right overhang.
                    x += nodes[i].Width + nodes[i].JuliBrother;
                    x += xyoulin;
                    xiuzhengnodelist.Add(nodes[i]);
                }
            }
            #endregion
            //根据子節點中心線來調整節點
            //根据父節點中心线+子樹中心姐調整
            foreach (NodeAtt node in xiuzhengnodelist)
            {
                XiuzhengX(node);
            }
        }

        /// <summary>
        /// 修正xzuobiao坐標
        /// </summary>
        /// <param name="node"></param>
        protected void XiuzhengX(NodeAtt node)
        {
            // Leaves and hidden nodes keep their packed X.
            if (node.Childs.Count == 0 || !node.Display)
            {
                return;
            }
            // Children were packed from the end of the list, so the last child is leftmost and the
            // first child rightmost.
            int firstX = node.Childs.LastOrDefault().Location.X;
            int lastx = node.Childs.FirstOrDefault().Location.X;
            int centerx = 0;
            // The target is taken from child left edges: leftmost, rightmost, or their midpoint.
            // Example: children at 0 and 100 with Center give 50.
            switch (TreeAtt.NodeAlign)
            {
                case NodeAlign.LeftOrBottom:
                    centerx = firstX;
                    break;
                case NodeAlign.RigthOrTop:
                    centerx = lastx;
                    break;
                case NodeAlign.Center:
                    centerx = firstX + (lastx - firstX) / 2;
                    break;
                default:
                    centerx = firstX + (lastx - firstX) / 2;
                    break;
            }

            int deltaX = Math.Abs(centerx - node.Location.X);
            // A node left of its target moves right together with the nodes right of it on its
            // level, and NodesLeft moves its following siblings; a node already right of the
            // target pushes its descendants right instead. Example: node at 20, target 50 gives
            // deltaX 30 and the first branch.
            if (node.Location.X <= centerx)
            {
                #region 右移*部分节点
                NodesRigth(node, deltaX);
                NodesLeft(node, deltaX);
                #endregion
            }
            else
            {
                HoudaiRigth(node, deltaX);
            }
        }

        /// <summary>
        /// Moves the subtree under node right by rx: its leftmost child and everything right of it
        /// on that level shift, then the step repeats one level down, through that child if it has
        /// displayed children, or else through the nearest node right of it on the level that has.
        /// </summary>
        protected void HoudaiRigth(NodeAtt node, int rx)
        {
            NodeAtt nodefirst = node.Childs.LastOrDefault();
            NodesRigth(nodefirst, rx);
            if (nodefirst.Childs.Count > 0 && nodefirst.Display)
            {
                HoudaiRigth(nodefirst, rx);
            }
            else
            {
                // Starts at the child and walks toward index 0, which is rightward.
                for (int i = TreeAtt.DicNoeAtt[nodefirst.Leve].IndexOf(nodefirst); i >= 0; i--)
                {
                    if (TreeAtt.DicNoeAtt[nodefirst.Leve][i].Childs.Count > 0 && TreeAtt.DicNoeAtt[nodefirst.Leve][i].Display)
                    {
                        HoudaiRigth(TreeAtt.DicNoeAtt[nodefirst.Leve][i], rx);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shifts the level's nodes from index 0 up to and including node, so node and every node
        /// right of it move; a node missing from its level list would shift the whole level.
        /// </summary>
        protected void NodesRigth(NodeAtt node, int rx)
        {
            foreach (NodeAtt item in TreeAtt.DicNoeAtt[node.Leve])
            {
                item.Location.X += rx;

                if (item == node)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Shifts the siblings listed after node, which lie to its left, so they keep their
        /// distance; it stops at the first such sibling with displayed children, leaving it and
        /// those beyond it in place. The root has no siblings and is skipped.
        /// </summary>
        protected void NodesLeft(NodeAtt node, int rx)
        {
            if (node == TreeAtt.BootNodeAtt)
            {
                return;
            }
            bool bl = false;
            foreach (NodeAtt item in node.Parent.Childs)
            {
                if (item == node)
                {
                    bl = true;
                    continue;
                }
                if (!bl)
                {
                    continue;
                }
                if (item.Childs.Count > 0 && item.Display)
                {
                    break;
                }
                item.Location.X += rx;
            }
        }

        /// <summary>
        /// 計算出總的寬高
        /// </summary>
        protected void JishuWidthAndHeight()
        {
            TreeAtt.Width = 0;
            TreeAtt.Height = 0;
            foreach (KeyValuePair<int, List<NodeAtt>> node in TreeAtt.DicNoeAtt)
            {
                // The size is measured from each level's first node, its rightmost; only that
                // node's items count for overhangs, though the offsets move every node on the
                // level.
                NodeAtt lastnode = node.Value.FirstOrDefault();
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
                    // Bottom and right overhangs are summed over the items, not maximised, and
                    // added to the node's Height or Width below.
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
                // Keeps the largest bottom and right edge over all levels. Example: a node at X
                // 200 with Width 80 and one item 10 past its right edge gives a width candidate of
                // 290.
                TreeAtt.Height = TreeAtt.Height > (lastnode.Location.Y + bl) ? TreeAtt.Height : (lastnode.Location.Y + bl);
                TreeAtt.Width = TreeAtt.Width > (lastnode.Location.X + br) ? TreeAtt.Width : (lastnode.Location.X + br);
            }
        }

        /// <summary>
        /// 設定線條座標，需要先計算出所有的X,Y位置
        /// </summary>
        protected void SetLines()
        {
            // Each non-root node owns one elbow line from its parent's bottom centre to its own
            // top centre; the line's Location and Size bound both ends and its Points are relative
            // to Location.
            foreach (NodeAtt item in TreeAtt.NodeAtts)
            {
                if (item == TreeAtt.BootNodeAtt)
                {
                    continue;
                }

                Point p1 = item.Parent.Location;
                p1.X = p1.X + (item.Parent.Width / 2);
                p1.Y = p1.Y + item.Parent.Height;
                Point p2 = item.Location;
                p2.X = p2.X + (item.Width / 2);
                LineAtt line = item.Line;
                line.Location = new Point();
                line.Location.X = p1.X < p2.X ? p1.X : p2.X;
                line.Location.Y = p1.Y < p2.Y ? p1.Y : p2.Y;

                line.Size = new Size();
                // A zero span is replaced by line.Width so the box is never empty; the horizontal
                // span also gains line.Width.
                line.Size.Width = (Math.Abs(p1.X - p2.X) == 0) ? line.Width : Math.Abs(p1.X - p2.X) + line.Width;
                line.Size.Height = (Math.Abs(p1.Y - p2.Y) == 0) ? line.Width : Math.Abs(p1.Y - p2.Y);

                Point start = p1;
                start.X -= line.Location.X;
                start.Y -= line.Location.Y;

                // The bend sits JuliLine below the parent: down, across at that height, then down
                // to the child. Example: p1 (130,40) and p2 (70,60) give Location (70,40) and
                // points (60,0), (60,JuliLine), (0,JuliLine), (0,20).
                Point startBend = p1;
                startBend.X -= line.Location.X;
                startBend.Y -= line.Location.Y - item.JuliLine;

                Point end = p2;
                end.X -= line.Location.X;
                end.Y -= line.Location.Y;

                Point endBend = startBend;
                endBend.X = end.X;
                line.Points.Clear();
                line.Points.Add(start);
                line.Points.Add(startBend);
                line.Points.Add(endBend);
                line.Points.Add(end);
            }
        }

        /// <summary>
        /// Smallest X that Upalign gave any node it visited, kept at 0 or below.
        /// </summary>
        private int xpianyi = 0;
        /// <summary>
        /// 最后修正
        /// </summary>
        private void UpalignPianyi()
        {
            // Moves every node right by the deficit so none sits left of 0. Example: xpianyi -35
            // adds 35 to each X.
            if (xpianyi >= 0)
            {
                return;
            }
            foreach (NodeAtt item in TreeAtt.NodeAtts)
            {
                item.Location.X -= xpianyi;
            }
        }

        /// <summary>
        /// 对齐那个节点
        /// </summary>
        /// <param name="node"></param>
        protected void Upalign(NodeAtt node = null)
        {
            // Walks from the chosen node up to the root: at each step the parent is moved onto its
            // child's X, the parent's siblings without displayed children are repacked beside it,
            // then the parent is processed the same way.
            if (node == null)
            {
                return;
            }
            if (node == TreeAtt.BootNodeAtt)
            {
                return;
            }
            NodeAtt parent = node.Parent;//在偏位置，本次所有节点跟着偏移
            // Example: a node at X 300 under a parent at X 180 moves the parent right by 120.
            int rx = node.Location.X - parent.Location.X;
            parent.Location.X += rx;
            if (parent.Parent != null)
            {
                List<NodeAtt> ListLeft = new List<NodeAtt>();
                List<NodeAtt> ListRight = new List<NodeAtt>();
                bool bl = true;
                // Siblings listed before parent lie to its right and go to ListRight; those after
                // go to ListLeft.
                foreach (NodeAtt item in parent.Parent.Childs)
                {
                    if (item == parent)
                    {
                        bl = false;
                        continue;
                    }
                    // Unless UpAlignDisplay is set every sibling is hidden here, so the break
                    // tests below can only stop the packing when it is set.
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
                int xl = parent.Location.X;
                // Left siblings are placed nearest first, each its own Width plus JuliBrother left
                // of the previous X and at the parent's Y; packing stops at the first sibling with
                // displayed children.
                foreach (NodeAtt item in ListLeft.ToArray())
                {
                    if (item.Childs.Count > 0 && item.Display)
                    {
                        break;
                    }
                    xl -= item.Width + item.JuliBrother;
                    item.Location = new Point(xl, parent.Location.Y);
                }
                int xr = parent.Location.X;
                // Reversed so the nearest right sibling is placed first, each its own Width plus
                // JuliBrother beyond the previous X.
                foreach (NodeAtt item in ListRight.ToArray().Reverse())
                {
                    if (item.Childs.Count > 0 && item.Display)
                    {
                        break;
                    }
                    xr += item.Width + item.JuliBrother;
                    item.Location = new Point(xr, parent.Location.Y);
                }
                // Records the lowest X among the grandparent's children for UpalignPianyi.
                foreach (NodeAtt item in parent.Parent.Childs)
                {
                    xpianyi = item.Location.X < xpianyi ? item.Location.X : xpianyi;
                }
            }
            Upalign(parent);
        }
    }
}
