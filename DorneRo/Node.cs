using System; 
using System.Drawing; 
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D; 
using global::System.ComponentModel; 

namespace DorneRo
{
    public partial class Node : UserControl
    {
        NodeAtt nodeAtt;
        Control line;
        Color _BorderColor = Color.Black;
        int _BorderSize = 1;
        /// <summary>
        /// writeitem needs Parent, which is only reliable after Load, so item creation waits for
        /// this flag.
        /// </summary>
        bool IsLoad;
        /// <summary>
        /// 要不要创建可移动控制点
        /// </summary> 
        public bool IsPickBox = true;
        /// <summary>
        /// 若这个控件需要内嵌写文本 设置为false 可优化不要创建writeitem 可提升加载速度
        /// </summary>
        public bool IsWriteItem = true;
        List<Control> itemCtrs = new List<Control>();
        public Node()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020;
                return cp;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // The same color and width are used on all four sides.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                                    _BorderColor, _BorderSize, ButtonBorderStyle.Solid, //left
                                    _BorderColor, _BorderSize, ButtonBorderStyle.Solid, //top
                                    _BorderColor, _BorderSize, ButtonBorderStyle.Solid, //right
                                    _BorderColor, _BorderSize, ButtonBorderStyle.Solid);//bottom
        }
        /// <summary>
        /// 边框颜色
        /// </summary>
        [Browsable(true)]
        [Description("边框颜色")]
        [Category("自定义分组")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 边框厚度
        /// </summary>
        [Browsable(true)]
        [Description("边框粗细")]
        [Category("自定义分组")]
        public int BorderSize
        {
            get { return _BorderSize; }
            set
            {
                _BorderSize = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 节点属性
        /// </summary> 
        [Browsable(true)]
        [Description("节点的属性类:节点的设置及所有内容数据")]
        public NodeAtt NodeAtt
        {
            get
            {
                return nodeAtt;
            }

            set
            {
                nodeAtt = value;
                UpdataNode();
            }
        }
        /// <summary>
        /// 临时存放连接线影像只起到存在并不到任何作用
        /// </summary>
        public Control Line
        {
            get
            {
                return line;
            }
            set
            {
                line = value;
            }
        }
        /// <summary>
        /// Change handlers are attached at Load, so from here on moves and resizes write back into
        /// NodeAtt.
        /// </summary>
        private void Node_Load(object sender, EventArgs e)
        {
            if (IsPickBox)
            {
                PickBox pc = new PickBox();
                pc.WireControl(this);
            }
            if (IsWriteItem)
            {
                new WriteItem(this);
            }

            LocationChanged += new EventHandler(Node_LocationChanged);
            SizeChanged += new EventHandler(Node_SizeChanged);

            writeitem();
            // The flag is set after the first writeitem, so a NodeAtt assigned before Load does
            // not create items twice.
            IsLoad = true;

        }
        /// <summary>
        ///  重设节点属性
        /// </summary>
        public void UpdataNode()
        {
            // NodeAtt must be non-null; every visual property is taken from it.
            // Both at once: after Load the SizeChanged handler writes the control's size back into
            // NodeAtt, so setting Width alone would overwrite the new Height with the old one.
            Size = new Size(NodeAtt.Width, NodeAtt.Height);
            BorderStyle = BorderStyle.None;
            BorderColor = NodeAtt.BorderColor;
            BorderSize = NodeAtt.BorderSize;
            Location = NodeAtt.Location;
            BackColor = NodeAtt.BackColor;
            if (IsLoad)
            {
                writeitem();
            }
        }

        public delegate void Mouse_item(Item item);

        //事件
        public event Mouse_item MouseUp_item;
        /// <summary>
        /// 覆盖当前可更换为从交赋值
        /// </summary>
        void writeitem()
        {
            // One Item control is created per ItemAtt; those of the last build are dropped first.
            foreach (Control c in itemCtrs) c.Dispose();
            itemCtrs.Clear();
            foreach (ItemAtt ia in this.NodeAtt.Items)
            {
                Item item = new Item();
                item.IsPickBox = IsPickBox;
                item.Node = this;
                item.ItemAtt = ia;
                // Items are added to the node's parent, not the node, and brought to front so they
                // draw over it.
                this.Parent.Controls.Add(item);
                item.BringToFront();
                itemCtrs.Add(item);
                item.MouseUp += new MouseEventHandler(Item_MouseUp);

            }
            // The node and its item list are handed together to ZhuheCtr once, at Load; later builds
            // refill the same list.
            if (!IsLoad) new ZhuheCtr(this, itemCtrs);
        }

        private void Item_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUp_item!=null)
            {
                // Mouse-up on any item is forwarded with that item as the argument.
                MouseUp_item(sender as Item);
            }
        }

        private void Node_LocationChanged(object sender, EventArgs e)
        {
            this.NodeAtt.Location = Location;
        }

        private void Node_SizeChanged(object sender, EventArgs e)
        {
            this.NodeAtt.Width = Width;
            this.NodeAtt.Height = Height;
        }
     
    }
}
