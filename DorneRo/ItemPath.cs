/*
 * Turns one content box of a node into GraphicsPath objects for printing, all in the constructor.
 * The box sits at the node's location plus the item's offset; a background path is made when the
 * back colour is not Transparent, an outline when the border width is positive, and a text path
 * when the text has non-blank characters. Paths are keyed to their colours in FillPaths and
 * DrawPaths, and the text path goes into both. SelectRect pairs the box rectangle with its
 * ItemAtt, and ImageRec keeps the same rectangle. The text-fit modes can scale the text path and
 * may write a new size back to ItemAtt.
 */
using System; 
using System.Collections.Generic; 
using System.Drawing; 
using System.Drawing.Drawing2D; 
namespace DorneRo
{/// <summary>
 /// 为Print服务的描绘类
 /// </summary>
    public class ItemPath
    {
        ItemAtt itemAtt;
        NodeAtt nodeAtt;
        Rectangle imageRec;
        KeyValuePair<Rectangle, ItemAtt> selectRect;
        /// <summary>
        /// Keys are distinct GraphicsPath instances, so several paths can share one colour.
        /// </summary>
        Dictionary<GraphicsPath, Color> fillPaths = new Dictionary<GraphicsPath, Color>();
        Dictionary<GraphicsPath, Color> drawPaths = new Dictionary<GraphicsPath, Color>();
        public ItemPath(ItemAtt itemAtt, NodeAtt nodeAtt)
        {
            this.ItemAtt = itemAtt;
            this.NodeAtt = nodeAtt;
            // Path reads both ItemAtt and NodeAtt, so both must be non-null before it runs.
            Path();
        }

        public ItemAtt ItemAtt
        {
            get
            {
                return itemAtt;
            }

            set
            {
                itemAtt = value;
            }
        }

        public NodeAtt NodeAtt
        {
            get
            {
                return nodeAtt;
            }

            set
            {
                nodeAtt = value;
            }
        }

        /// <summary>
        /// 填充路径及颜色
        /// </summary>
        public Dictionary<GraphicsPath, Color> FillPaths
        {
            get
            {
                return fillPaths;
            }

            private set
            {
                fillPaths = value;
            }
        }
   
        /// <summary>
        /// 刻画路径及颜色
        /// </summary>
        public Dictionary<GraphicsPath, Color> DrawPaths
        {
            get
            {
                return drawPaths;
            }

            private set
            {
                drawPaths = value;
            }
        }

        public KeyValuePair<Rectangle, ItemAtt> SelectRect
        {
            get
            {
                return selectRect;
            }

            set
            {
                selectRect = value;
            }
        }

        public Rectangle ImageRec
        {
            get
            {
                return imageRec;
            }

            set
            {
                imageRec = value;
            }
        }

        /// <summary>
        /// 生成内容框的描绘路径
        /// </summary>
        void Path()
        {
            //框的外框           
            Point Loc = new Point(ItemAtt.Location.X + NodeAtt.Location.X, ItemAtt.Location.Y + NodeAtt.Location.Y);
            Rectangle Rec = new Rectangle();
            Rec.Location = Loc;
            Rec.Size = ItemAtt.Size;
            // Rec is a struct copy, so a later change to ItemAtt.Size does not reach SelectRect or
            // ImageRec.
            this.SelectRect = new KeyValuePair<Rectangle, ItemAtt>(Rec, this.ItemAtt);
            //框背景
            GraphicsPath gpath;
            if (ItemAtt.BackColor != Color.Transparent)
            {
                gpath = new GraphicsPath();
                gpath.AddRectangle(Rec);
                FillPaths.Add(gpath, ItemAtt.BackColor);
            }

            //框轮廓
            if (ItemAtt.BorderWidth > 0)
            {
                gpath = new GraphicsPath();
                gpath.AddRectangle(Rec);
                DrawPaths.Add(gpath,  ItemAtt.BorderColor);
            }

            //文本
            if (!string.IsNullOrEmpty(this.ItemAtt.Text.Trim()))
            {
                gpath = new GraphicsPath();
                StringFormat strFormat = new StringFormat();
                strFormat.FormatFlags = this.ItemAtt.FormatFlags;
                string txt = this.ItemAtt.Text;
                if (this.NodeAtt.Childs.Count > 0)
                {
                    // A node with children shows each space-separated word on its own line: "a b"
                    // becomes two lines.
                    txt = txt.Replace(" ", Environment.NewLine);
                }
                gpath.AddString(txt, ItemAtt.Font.FontFamily, (int)ItemAtt.Font.Style, ItemAtt.Font.Size, Loc, strFormat);
                SizeF size;
                // A throwaway bitmap only supplies a Graphics for MeasureString.
                using (Bitmap bmp = new Bitmap(100, 100))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    size = g.MeasureString(txt, ItemAtt.Font, new Point(0, 0), strFormat);
                }


                //生成文本大小父集
                float xbeishu = 0;
                float ybeishu = 0;
                float xpianyi = 0, ypianyi = 0;
                Matrix mhb = new Matrix();
                switch (this.ItemAtt.TextShiying)
                {
                    case TextShiying.框适应文字:
                        // Factor is 1.5 × measured ÷ box: text 60 wide in a 40-wide box gives
                        // 2.25.
                        xbeishu = 1.5f * size.Width / this.ItemAtt.Size.Width;
                        ybeishu = 1.5f * size.Height / this.ItemAtt.Size.Height;
                        xpianyi = Loc.X - Loc.X * xbeishu;
                        ypianyi = Loc.Y - Loc.Y * ybeishu;
                        // Translate and then Scale in the default prepend order give p' = Loc + (p
                        // − Loc)·factor, a scale about the box's top-left corner: with Loc.X 100
                        // and factor 2, x 110 maps to 120.
                        mhb.Translate(xpianyi, ypianyi);//X,Y移动多少个单位
                        mhb.Scale(xbeishu, ybeishu);//放大倍数
                        gpath.Transform(mhb);//变换方式
                        // The box takes the measured text size; Rec was copied earlier and keeps
                        // the old size.
                        this.ItemAtt.Size = new Size((int) size.Width, (int) size.Height);
                        break;
                    case TextShiying.文字适应框:
                        // Factor is 1.5 × box ÷ measured: a 120-wide box with 60-wide text gives
                        // 3.
                        xbeishu = 1.5f * this.ItemAtt.Size.Width / size.Width;
                        ybeishu = 1.5f * this.ItemAtt.Size.Height / size.Height;
                        xpianyi = Loc.X - Loc.X * xbeishu;
                        ypianyi = Loc.Y - Loc.Y * ybeishu;
                        mhb.Translate(xpianyi, ypianyi);//X,Y移动多少个单位
                        mhb.Scale(xbeishu, ybeishu);//放大倍数
                        gpath.Transform(mhb);//变换方式

                        break;
                    case TextShiying.固定大小:
                        break;
                }
                mhb.Dispose();
                strFormat.Dispose();


                //stringpath 单行

                FillPaths.Add(gpath, this.ItemAtt.FontColor);

                //stringpath 单行
                DrawPaths.Add(gpath, this.ItemAtt.FontColor);
            }

            ImageRec = Rec;
        }
        /// <summary>
        /// 计算字符串大小
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <param name="sf"></param>
        /// <returns></returns>
        public static Size String_CalculateSize(string text, Font font, StringFormat sf)
        {
            Size ret = Size.Empty;
            using (Bitmap bmp = new Bitmap(100, 100))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // This changes the caller's StringFormat as well, so trailing spaces count in
                    // later measurements that use it.
                    sf.FormatFlags = sf.FormatFlags | StringFormatFlags.MeasureTrailingSpaces;

                    SizeF sizeF = g.MeasureString(text, font, PointF.Empty, sf);
                    // Rounding up keeps the box from clipping text: 10.2 × 5.6 becomes 11 × 6.
                    ret = new Size((int)Math.Ceiling(sizeF.Width),
                        (int)Math.Ceiling(sizeF.Height));
                }
            }
            return ret;
        }
    }
}
