/*
 * Turns a TreeAtt into ready-made drawing data and then renders it. Setting TreeAtt runs
 * writenode, which walks every node and uses NodePath, ItemPath and LinePath to fill four
 * collections: an outline list of pen and path pairs, a fill list of colour and path pairs, an
 * image table, and a hit map from item rectangles to ItemAtt. Each of the three WriteTree entry
 * points points the shared g field at a surface (a control's paint surface, a new Bitmap or a
 * metafile) and calls write, which replays those lists. TreeAtt must be assigned before any
 * WriteTree call, and paths and images reflect the tree as it was when it was last assigned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace DorneRo
{
    public class TreePathAndGraphics
    {
        private TreeAtt treeAtt;
        private Graphics g;
        /// <summary>
        /// Each entry pairs a fill colour with its path; a node's entry shares the same
        /// GraphicsPath object as its outline entry in drawPaths.
        /// </summary>
        private List<KeyValuePair<Color, GraphicsPath>> fillPaths = new List<KeyValuePair<Color, GraphicsPath>>();
        private List<KeyValuePair<Pen, GraphicsPath>> drawPaths = new List<KeyValuePair<Pen, GraphicsPath>>();
        /// <summary>
        /// Item hit map keyed by the rectangle that ItemPath.SelectRect reports; only the first
        /// item for a given rectangle is kept.
        /// </summary>
        private Dictionary<Rectangle, ItemAtt> selectItemRects = new Dictionary<Rectangle, ItemAtt>();
        private Dictionary<Rectangle, LineAtt> selectLineRects=new Dictionary<Rectangle,LineAtt>();
        private Dictionary<Rectangle, NodeAtt> selectNodeRects = new Dictionary<Rectangle, NodeAtt>();
        /// <summary>
        /// Images keyed by their destination rectangle; write draws each image scaled into its key.
        /// </summary>
        private Dictionary<Rectangle, Image> dicImageRec = new Dictionary<Rectangle, Image>();
        #region 属性

        public TreeAtt TreeAtt
        {
            get { return treeAtt; }
            // Assigning a tree rebuilds every path and the image table at once.
            set 
            { 
                treeAtt = value;
                writenode();
            }
        }
        /// <summary>
        /// Stays at (1,1) unless WriteTree(Control) finds a side longer than 65535.
        /// </summary>
        private SizeF sizeF=new SizeF (1,1);

        public Dictionary<Rectangle, ItemAtt> SelectItemRects
        {
            get { return selectItemRects; }
        }

        public Dictionary<Rectangle, LineAtt> SelectLineRects
        {
            get { return selectLineRects; }
        }

        public Dictionary<Rectangle, NodeAtt> SelectNodeRects
        {
            get { return selectNodeRects; }
        }
        public List<KeyValuePair<Color, GraphicsPath>> FillPaths
        {
            get { return fillPaths; }
            protected set { fillPaths = value; }
        }

        public List<KeyValuePair<Pen, GraphicsPath>> DrawPaths
        {
            get { return drawPaths; }
            protected set { drawPaths = value; }
        }

        public Dictionary<Rectangle, Image> DicImageRec
        {
            get { return dicImageRec; }
            set { dicImageRec = value; }
        }
        #endregion
        /// <summary>
        /// 传入控件Control，再绘制
        /// </summary>
        /// <param name="control"></param>
        public void WriteTree(Control control)
        {
            // jian shrinks the larger side to 65535. For a tree 131070 wide, jian = 65535/131070 =
            // 0.5 and sizeF becomes (0.5, 0.5); because maxLen is a float, the division keeps the
            // fraction.
            float maxLen = TreeAtt.Width>TreeAtt.Height?TreeAtt.Width:TreeAtt.Height;
            float jian=1;
            if (maxLen > 65535)
            {
                jian = 65535 / maxLen;
                sizeF =new SizeF(jian, jian);
            }
            // The control is sized to the full tree and painting happens later in Control_Paint;
            // each call to this method adds one more Paint handler.
            control.Width = this.TreeAtt.Width;
            control.Height = this.TreeAtt.Height;
            control.Paint += new PaintEventHandler(Control_Paint);
        }

        private void Control_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            // g is overwritten on every paint, so write always draws onto the current event's
            // Graphics, clipped to the client area.
            g = e.Graphics;
            g.Clip = new Region(control.ClientRectangle);
            write();
        }

        /// <summary>
        /// 绘制成Bitmap
        /// </summary>
        /// <returns></returns>
        public Bitmap WriteTree()
        {
            // Width and Height must be positive, or the Bitmap constructor throws.
            Bitmap bmp = new Bitmap(TreeAtt.Width, TreeAtt.Height);
            g =Graphics.FromImage( bmp);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            write();
            g.Dispose();
            // Every pure white pixel becomes transparent, including a white background painted by
            // Clear and any white text or fill.
            bmp.MakeTransparent(Color.White);
            return bmp;
        }
        public Metafile WriteTreeAsMetafile()
        {
            // The Graphics comes from MyMetafile and is disposed before Meta is returned.
            MyMetafile my = new MyMetafile();
            g = my.graphics(TreeAtt.Width, TreeAtt.Height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            write();
            g.Dispose();
            return my.Meta;
        }
        private void write()
        {
            // A Transparent background skips Clear, so the surface's existing pixels stay
            // underneath.
            if (this.TreeAtt.BackColor != Color.Transparent)
            {
                g.Clear(this.TreeAtt.BackColor);
            }
            // Outlines are drawn first, fills over them and images last. A fill therefore covers
            // the inner part of its own border, and images sit on top of both.
            foreach (KeyValuePair<Pen, GraphicsPath> k in DrawPaths)
            {
                g.DrawPath(k.Key, k.Value);
            }
            foreach (KeyValuePair<Color, GraphicsPath> k in FillPaths)
            {
                using (SolidBrush brush = new SolidBrush(k.Key))
                {
                    g.FillPath(brush, k.Value);
                }
            }
            foreach (KeyValuePair<Rectangle, Image> k in DicImageRec)
            {
                g.DrawImage(k.Value, k.Key);
            }
        }
        private void writenode()
        {
            // Emptying the lists first stops a reassigned tree from being drawn on top of the
            // previous tree's paths.
            FillPaths.Clear();
            DrawPaths.Clear();
            selectItemRects.Clear();
            DicImageRec.Clear();
            foreach (NodeAtt node in this.TreeAtt.NodeAtts)
            {
                NodePath np = new NodePath();
                np.NodeAtt = node;
                // One path object serves both the fill entry and the outline entry below.
                GraphicsPath path = np.Path();
                // A Transparent node gets no fill entry and a BorderSize of 0 or less gives no
                // outline, so a node may add nothing except its items.
                if (node.BackColor != Color.Transparent)
                {
                    KeyValuePair<Color, GraphicsPath> kvp = new KeyValuePair<Color, GraphicsPath>(node.BackColor, path);
                    FillPaths.Add(kvp);
                }
                if (node.BorderSize > 0)
                {
                    DrawPaths.Add(new KeyValuePair<Pen, GraphicsPath>(new Pen(node.BorderColor, node.BorderSize), path));
                }
                writeitem(node);
                // The tree's BootNodeAtt gets no connector line; every other node gets one built
                // from its own Line settings.
                if (node != this.TreeAtt.BootNodeAtt)
                {
                    writeline(node);
                }
            }
        }
        /// <summary>
        /// 绘制节点内单个项目形状和文字
        /// </summary>
        /// <param name="nodeAtt"></param>
        private void writeitem(NodeAtt nodeAtt)
        {
            foreach (ItemAtt itemAtt in nodeAtt.Items)
            {
                ItemPath itempath = new ItemPath(itemAtt, nodeAtt);
                // ItemPath pairs each path with a colour; the pairs are flipped into
                // colour-to-path form, and every outline pen uses the item's BorderWidth.
                foreach (KeyValuePair<GraphicsPath, Color> kvp in itempath.FillPaths)
                {
                    fillPaths.Add(new KeyValuePair<Color, GraphicsPath>(kvp.Value, kvp.Key));
                }
                foreach (KeyValuePair<GraphicsPath, Color> kvp in itempath.DrawPaths)
                {
                    DrawPaths.Add(new KeyValuePair<Pen, GraphicsPath>(new Pen(kvp.Value, itemAtt.BorderWidth), kvp.Key));
                }
                // A duplicate rectangle is skipped instead of making Dictionary.Add throw. Two
                // items sharing a rectangle therefore leave only the first one selectable, and
                // only the first one's image is drawn.
                if (!selectItemRects.ContainsKey(itempath.SelectRect.Key))
                {
                    selectItemRects.Add(itempath.SelectRect.Key, itempath.SelectRect.Value);
                }
                if (itemAtt.Image != null && !this.DicImageRec.ContainsKey(itempath.ImageRec))
                {
                    this.DicImageRec.Add(itempath.ImageRec, itemAtt.Image);
                }
            }
        }
        private void writeline(NodeAtt nodeAtt)
        {
            LinePath path = new LinePath();
            path.LineAtt = nodeAtt.Line;
            path.NodeAtt = nodeAtt;
            GraphicsPath graphicsPath = path.Path();
            // A null path from LinePath means this node has no line, so nothing is added.
            if (graphicsPath == null) return;
            drawPaths.Add(new KeyValuePair<Pen, GraphicsPath>(new Pen(path.NodeAtt.Line.Color, path.NodeAtt.Line.Width), graphicsPath));
        }
    }
}
