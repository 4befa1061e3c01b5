/*
 * A UserControl that draws one ItemAtt on top of its Node control. Assigning ItemAtt sizes the
 * control and places it at the item's offset from Node.Location, copies colours and border, and
 * pre-renders the text or image into a bitmap that OnPaint draws inside the border. Moving or
 * resizing the control writes the new size and node-relative location back into the ItemAtt,
 * keeping the two in step. Node must be set before ItemAtt, and IsPickBox before the control
 * loads.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo
{
    public partial class Item : UserControl
    {
        private ItemAtt itemAtt;

        /// <summary>
        /// Its Location is the origin for ItemAtt.Location, and OnPaint uses its BackColor.
        /// </summary>
        public Node Node;

        /// <summary>
        /// 储存重绘，字符串图像
        /// </summary>
        private Bitmap bm;

        /// <summary>
        /// Read only in Item_Load. When true, a new PickBox is wired to this control.
        /// </summary>
        public bool IsPickBox = true;
        public Item()
        {
            InitializeComponent();
        }

        #region 重写画边框

        private Color _BorderColor = Color.Black;
        private int _BorderSize = 1;
        [Browsable(true), Description("边框颜色")]
        [Category("自定义分组")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
        }

        [Browsable(true), Description("边框粗细")]
        [Category("自定义分组")]
        public int BorderSize
        {
            get { return _BorderSize; }
            set
            {
                _BorderSize = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 透明辅助
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;//设置透明背景
                return cp;
            }
        }

        /// <summary>
        /// 重绘，边框和本对象的标识字符串
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Mono shows nothing of the controls beneath a transparent one; the item lies on its
            // node, so the node's colour is drawn instead.
            if (BackColor == Color.Transparent && Node != null) e.Graphics.Clear(Node.BackColor);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, _BorderColor, _BorderSize, ButtonBorderStyle.Solid,
                                            _BorderColor, _BorderSize, ButtonBorderStyle.Solid,
                                            _BorderColor, _BorderSize, ButtonBorderStyle.Solid,
                                            _BorderColor, _BorderSize, ButtonBorderStyle.Solid);
            // bm is drawn at the top-left over the border, and only writeitem changes its content.
            // Editing ItemAtt.Text alone does not change what is drawn until ItemAtt is assigned
            // again.
            e.Graphics.DrawImage(bm, 0, 0);
        }

        #endregion 重写边框

        public ItemAtt ItemAtt
        {
            get { return this.itemAtt; }
            set
            {
                // The field is assigned before writeitem so that the Size and Location change
                // handlers it triggers see this ItemAtt.
                itemAtt = value;
                writeitem();
            }
        }

        /// <summary>
        /// 根据itematt来构造控件的视图
        /// </summary>
        private void writeitem()
        {
            // Setting Size and Location here raises SizeChanged and LocationChanged, whose
            // handlers write the same values back into the ItemAtt.
            this.Size = this.ItemAtt.Size;
            Point newpoint = this.ItemAtt.Location;
            // ItemAtt.Location is relative to the node, so the node's location is added.
            newpoint.Offset(this.Node.Location);
            this.Location = newpoint;
            if (this.ItemAtt.BackColor == Color.Transparent)
            {
                // These styles are only switched on, never off, so a control that was once given a
                // transparent item keeps them.
                SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            }
            this.BackColor = this.ItemAtt.BackColor;
            this.BorderSize = this.ItemAtt.BorderWidth;
            this.BorderColor = this.ItemAtt.BorderColor;
            Bitmap old = bm;
            // The bitmap is sized from ItemAtt.Size, and a zero width or height makes the Bitmap
            // constructor throw ArgumentException. The old bitmap is disposed only after the new
            // one exists.
            bm = new Bitmap(ItemAtt.Size.Width, ItemAtt.Size.Height);
            old?.Dispose();
            Graphics gp = Graphics.FromImage(bm);
            Point origin = default(Point);
            origin.X = 0;
            origin.Y = 0;
            // Text wins over image: the image is drawn, unscaled from the top-left, only when Text
            // is empty.
            if (string.IsNullOrEmpty(this.ItemAtt.Text))
            {
                if (ItemAtt.Image != null)
                {
                    gp.DrawImage(ItemAtt.Image, origin);
                }
            }
            else
            {
                StringFormat sf = new StringFormat();
                sf.FormatFlags = this.ItemAtt.FormatFlags;
                SolidBrush brush = new SolidBrush(this.ItemAtt.FontColor);
                // Drawing from a point with FormatFlags, which are vertical by default, does not
                // wrap. Text past the bitmap edge is cut off.
                gp.DrawString(this.ItemAtt.Text, this.ItemAtt.Font, brush, origin, sf);
                brush.Dispose();
                sf.Dispose();
            }
            gp.Dispose();
        }

        /// <summary>
        /// 尺寸改变，改变itematt位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_SizeChanged(object sender, System.EventArgs e)
        {
            // Mono scales the control in its constructor, before ItemAtt is set.
            if (this.ItemAtt == null) return;
            this.ItemAtt.Size = this.Size;
        }

        /// <summary>
        /// 位置改变，改变itematt位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_LocationChanged(object sender, System.EventArgs e)
        {
            if (this.ItemAtt == null) return;
            // Stores the position relative to the node, reversing the offset in writeitem.
            // Example: node (100,50) and control (130,70) give (30,20).
            Point newPoint = new Point(this.Location.X - this.Node.Location.X, this.Location.Y - this.Node.Location.Y);
            this.ItemAtt.Location = newPoint;
        }

        private void Item_Load(object sender, System.EventArgs e)
        {
            if (IsPickBox)
            {
                PickBox pc = new PickBox();
                pc.WireControl(this);
            }
        }

        private void Item_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
