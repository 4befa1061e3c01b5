/*
 * Shows a transparent, borderless overlay with a red dotted rectangle that marks one content box
 * (ItemAtt) of a node, and relays right-click menu commands about that box and its node as events.
 * Setting ItemAtt builds the bitmap, sizes the control to it and places it at the node's location
 * plus the item's offset. OnPaint only copies that bitmap, so ItemAtt must be set before the first
 * paint. A right click rebuilds the menu, each entry carrying its target object in Tag.
 * ItemBiaoshiKey gives the control focus on Load and moves it by arrow keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo
{
    /// <summary>
    /// 标识节点注释框
    /// </summary>
    public partial class ItemBiaoshi : UserControl
    {
        /// <summary>
        /// image is made only by DrawItem and stays null until ItemAtt is first assigned.
        /// </summary>
        Image image; ItemAtt itemAtt;
        /// <summary>
        /// Every menu event passes the object stored in the clicked entry's Tag, which MouseDown
        /// fills when the menu is built.
        /// </summary>
        public delegate void onNodeAtt(NodeAtt nodeAtt);
        public event onNodeAtt OnFubenNodeAtt;
        public event onNodeAtt OnDispalyNodeAtt;
        public event onNodeAtt OnDelNodeAtt;
        public event onNodeAtt OnSetupNodeAtt;
        public event onNodeAtt OnUpAlign;
        public delegate void onItemAtt(ItemAtt itemAtt);
        public event onItemAtt OnSetupItemAtt;
        public ItemBiaoshi()
        {
            InitializeComponent();
            // Opaque with a transparent back colour skips the background erase, so only the bitmap
            // drawn in OnPaint shows.
            SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            // The key helper hooks Load and KeyUp of this control and is reachable only through
            // those subscriptions; made once here, so ItemAtt set again does not hook them twice.
            new ItemBiaoshiKey(this);
        }
        public ItemAtt ItemAtt
        {
            get
            {
                return itemAtt;
            }

            set
            {
                // The redraw runs only when the property is assigned; changing fields of the same
                // ItemAtt object later, as the key helper does, does not resize or redraw.
                itemAtt = value;
                DrawItem();
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Extended style bits are read only when the window handle is created, so this
                // flag holds from creation on.
                cp.ExStyle |= 0x00000020;
                return cp;
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // The control is sized to the bitmap, so drawing it at the origin fills the whole
            // client area.
            pe.Graphics.DrawImage(image, 0, 0);

        }
        /// <summary>
        /// 绘制控件和设置控件位置
        /// </summary>
        void DrawItem()
        {
            Rectangle rec = new Rectangle();
            rec.Location = new Point(0, 0);
            rec.Size = ItemAtt.Size;
            Pen p = new Pen(Color.Red);
            p.Width = 1;
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // A one-pixel pen outline of a w×h rectangle covers w+1 by h+1 pixels, so a 100×40 box
            // needs a 101×41 bitmap to keep its right and bottom edges.
            Bitmap bt = new Bitmap(ItemAtt.Size.Width + 1, ItemAtt.Size.Height + 1);
            Graphics g = Graphics.FromImage(bt);
            g.DrawRectangle(p, rec);
            g.Dispose();
            p.Dispose();
            Width = bt.Width;
            Height = bt.Height;
            // ItemAtt.Location is relative to its node: item (5,5) on a node at (100,50) places
            // the overlay at (105,55).
            Point loc = new Point(ItemAtt.Location.X + ItemAtt.NodeAtt.Location.X, ItemAtt.Location.Y + ItemAtt.NodeAtt.Location.Y);
            Location = loc;
            // The old bitmap is freed only after the new one exists, so image is never left
            // pointing at a disposed bitmap.
            image?.Dispose();
            image = bt;

        }

        void It_Fuben(object sender, EventArgs e)
        {
            // The handlers read the target from Tag rather than from ItemAtt, so they act on
            // whatever was captured when the menu opened.
            NodeAtt na = (sender as ToolStripMenuItem).Tag as NodeAtt;
            if (OnFubenNodeAtt != null)
            {
                OnFubenNodeAtt(na);
            }
        }

        void It_Dispaly(object sender, EventArgs e)
        {
            NodeAtt na = (sender as ToolStripMenuItem).Tag as NodeAtt;
            if (OnDispalyNodeAtt != null)
            {
                OnDispalyNodeAtt(na);
            }
        }

        void It_Del(object sender, EventArgs e)
        {
            NodeAtt na = (sender as ToolStripMenuItem).Tag as NodeAtt;
            if (OnDelNodeAtt != null)
            {
                OnDelNodeAtt(na);
            }
        }
        void It_item(object sender, EventArgs e)
        {
            ItemAtt item = (sender as ToolStripMenuItem).Tag as ItemAtt;
            if (OnSetupItemAtt != null)
            {
                OnSetupItemAtt(item);
            }
        }
        void It_Node(object sender, EventArgs e)
        {
            NodeAtt na = (sender as ToolStripMenuItem).Tag as NodeAtt;
            if (OnSetupNodeAtt != null)
            {
                OnSetupNodeAtt(na);
            }
        }
        void It_Align(object sender, EventArgs e)
        {
            NodeAtt na = (sender as ToolStripMenuItem).Tag as NodeAtt;
            if (OnUpAlign != null)
            {
                OnUpAlign(na);
            }
        }
        private void ItemBiaoshi_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // The menu is rebuilt on every right click so the show/hide entry's text matches the
            // node's current Display flag.
            contextMenuStrip1.Items.Clear();
            ToolStripMenuItem it = new ToolStripMenuItem();
            it.Text = "创建副本";
            it.Tag = this.ItemAtt.NodeAtt;
            it.Click += new EventHandler(It_Fuben);
            this.contextMenuStrip1.Items.Add(it);

            it = new ToolStripMenuItem();
            it.Text = this.ItemAtt.NodeAtt.Display == true ? "隐藏下节点" : "显示下节点";
            it.Tag = this.ItemAtt.NodeAtt;
            it.Click += new EventHandler(It_Dispaly);
            this.contextMenuStrip1.Items.Add(it);

            it = new ToolStripMenuItem();
            it.Text = "删除节点";
            it.Tag = this.ItemAtt.NodeAtt;
            it.Click += new EventHandler(It_Del);
            this.contextMenuStrip1.Items.Add(it);

            it = new ToolStripMenuItem();
            it.Text = "内容框属性";
            // This is the one entry whose Tag is the ItemAtt itself; the others carry its NodeAtt.
            it.Tag = this.ItemAtt;
            it.Click += new EventHandler(It_item);
            this.contextMenuStrip1.Items.Add(it);

            it = new ToolStripMenuItem();
            it.Text = "节点属性";
            it.Tag = this.ItemAtt.NodeAtt;
            it.Click += new EventHandler(It_Node);
            this.contextMenuStrip1.Items.Add(it);


            ToolStripSeparator tss = new ToolStripSeparator();
            this.contextMenuStrip1.Items.Add(tss);

            it = new ToolStripMenuItem();
            it.Text = "上源对齐";
            it.Tag = this.ItemAtt.NodeAtt;
            it.Click += new EventHandler(It_Align);
            this.contextMenuStrip1.Items.Add(it);
        }

   

    }
    class ItemBiaoshiKey
    {
        ItemBiaoshi biaoshi;
        public ItemBiaoshiKey(ItemBiaoshi biaoshi)
        {
            this.biaoshi = biaoshi;
            biaoshi.Load += new EventHandler(Biaoshi_Load);
            biaoshi.KeyUp += new KeyEventHandler(Biaoshi_KeyUp);
        }

        private void Biaoshi_Load(object sender, EventArgs e)
        {
            biaoshi.Focus();
        }

        private void Biaoshi_KeyUp(object sender, KeyEventArgs e)
        {
            // The delta stays (0,0) for any other key, so the writes below leave both positions
            // unchanged.
            Point p = new Point(0, 0);
            if (e.KeyCode == Keys.Left)
            {
                p.X--;
            }
            if (e.KeyCode == Keys.Right)
            {
                p.X++;
            }
            if (e.KeyCode == Keys.Up)
            {
                p.Y--;
            }
            if (e.KeyCode == Keys.Down)
            {
                p.Y++;
            }
            // Control and ItemAtt move by the same delta, which keeps them in step because
            // ItemAtt's offset is node-relative: Left turns (105,55) into (104,55) and offset
            // (5,5) into (4,5).
            Point np = new Point(biaoshi.Location.X + p.X, biaoshi.Location.Y + p.Y);
            biaoshi.Location = np;
            Point source = new Point(biaoshi.ItemAtt.Location.X + p.X, biaoshi.ItemAtt.Location.Y + p.Y);
            // This changes a field of the existing ItemAtt, so the ItemAtt setter and DrawItem do
            // not run.
            biaoshi.ItemAtt.Location = source;
        }
    }
}
