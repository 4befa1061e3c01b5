/*
 * Holds one tree diagram: its root node, layout direction, order and alignment, plus the flat list
 * and per-level index of nodes that the layout and drawing use. UpdataNodeAtt rebuilds both
 * collections by walking the tree from BootNodeAtt, hands the tree to the vertical or horizontal
 * layouter, then pads the size for the root's border. Setting BootNodeAtt triggers that rebuild,
 * while HengShuZhihuan swaps the orientation of every listed node without laying it out again.
 */
namespace DorneRo
{
    using WcfService_seldarex_i;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    [Serializable]
    public class TreeAtt:BaseAtt
    {
        protected NodeAtt bootNodeAtt;
        protected Layout layout;
        public Order Order;
        public NodeAtt UpAlignNodeatt;
        public bool IsNver = true;
        public Color BackColor = Color.Transparent;
        public NodeAlign NodeAlign = NodeAlign.Center;        
        /// <summary>
        /// Maps a depth (NodeAtt.Leve) to the nodes at that depth in visit order; rebuilt by
        /// UpdataNodeAtt.
        /// </summary>
        public Dictionary<int, List<NodeAtt>> DicNoeAtt = new Dictionary<int, List<NodeAtt>>();
        public SizeF ScaleSizeF = new SizeF(1, 1);
        public bool UpAlignDisplay = true;
        private List<NodeAtt> nodeAtts = new List<NodeAtt>();
        private string name = string.Empty;

        public TreeAtt()
        {

        }

        public NodeAtt BootNodeAtt
        {
            get { return bootNodeAtt; }
            set
            {
                bootNodeAtt = value;
                UpdataNodeAtt();
            }
        }

        public Layout Layout
        {
            get { return layout; }
            set
            {
                layout = value;
            }
        }
        #region methods

        public List<NodeAtt> NodeAtts
        {
            get { return nodeAtts; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Pre-order walk: a node is listed before its children. A node with Display false is still
        /// listed, but its children and their subtrees are skipped.
        /// </summary>
        protected void UpdataNodeAtt(NodeAtt nodeAtt)
        {
            if (nodeAtt == null)
            {
                return;
            }
            nodeAtts.Add(nodeAtt);
            if (DicNoeAtt.ContainsKey(nodeAtt.Leve) == true)
            {
                DicNoeAtt[nodeAtt.Leve].Add(nodeAtt);
            }
            else
            {
                List<NodeAtt> list = new List<NodeAtt>();
                list.Add(nodeAtt);
                DicNoeAtt.Add(nodeAtt.Leve, list);
            }
            List<NodeAtt> c = nodeAtt.Childs;
            if (Order == Order.LeftToRigth && Layout == Layout.Vertical)
            {
                // Reverse works on the node's own Childs list, not a copy; UpdataNodeAtt() puts
                // it back after the layout.
                c.Reverse();
            }
            if (nodeAtt.Display == true)
            {
                foreach (NodeAtt ch in c)
                {
                    UpdataNodeAtt(ch);
                }
            }
        }

        /// <summary>
        /// Both collections are cleared first, so repeated calls do not list nodes twice.
        /// </summary>
        public void UpdataNodeAtt()
        {
            nodeAtts.Clear();
            DicNoeAtt.Clear();
            UpdataNodeAtt(BootNodeAtt);
            if (Layout == Layout.Vertical)
            {
                TreeAttVertical tav = new TreeAttVertical(this);
                tav.Star();
                if (Order == Order.LeftToRigth)
                {
                    nodeAtts.ForEach(n => n.Childs.Reverse());
                }
            }
            else
            {
                TreeAttHorizontal tah = new TreeAttHorizontal(this);
                tah.Star();
            }
            // Adds twice the larger of the root's BorderSize and its first item's BorderWidth to
            // both dimensions, so 1 and 3 give 6. Any exception, such as a root with no items,
            // skips the padding silently.
            try
            {
                int i = (BootNodeAtt.BorderSize > BootNodeAtt.Items[0].BorderWidth ? BootNodeAtt.BorderSize : BootNodeAtt.Items[0].BorderWidth) * 2;
                this.Height += i;
                this.Width += i;
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Only nodes in NodeAtts from the last rebuild are touched, and any FormatFlags value
        /// other than DirectionVertical becomes DirectionVertical. Layout is flipped at the end but
        /// no layout runs, so UpdataNodeAtt must follow for positions to match.
        /// </summary>
        public void HengShuZhihuan()
        {
            foreach (NodeAtt node in this.NodeAtts)
            {
                int nwidth = node.Width;
                node.Width = node.Height;
                node.Height = nwidth;
                foreach (ItemAtt item in node.Items)
                {
                    StringFormatFlags sff = item.FormatFlags;
                    item.FormatFlags = sff == StringFormatFlags.DirectionVertical ? StringFormatFlags.DisplayFormatControl : StringFormatFlags.DirectionVertical;
                    item.Size = new Size(item.Size.Height, item.Size.Width);
                    item.Location = new Point(item.Location.Y, item.Location.X);
                }

            }
            Layout = this.Layout == Layout.Vertical ? Layout.Horizontal : Layout.Vertical;
        }

        /// <summary>
        /// BootNodeAtt is left in place, so the next UpdataNodeAtt refills everything.
        /// </summary>
        public void Clear()
        {
            NodeAtts.Clear();
            DicNoeAtt.Clear();
            Width = 0;
            Height = 0;
            this.Location = new Point(0, 0);
        }

        /// <summary>
        /// 返回它深度拷贝的对像
        /// </summary>
        public TreeAtt Copy()
        {
            return (TreeAtt)Obj2Byt.BytesToObject(Obj2Byt.ObjectToBytes(this));
        }

        #endregion
    }
}
