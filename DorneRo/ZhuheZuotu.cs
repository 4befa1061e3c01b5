/*
 * Combines several trees into one picture. WriteMetafile and WritePNG each call set, which
 * recomputes the bounding rectangle of every BaseAtt and rebuilds each TreeAtt's paths with a
 * fresh TreePathAndGraphics. set then shifts those paths into the rectangle's coordinates, and the
 * writers draw outlines followed by fills onto a surface the size of that rectangle. Entries that
 * are not TreeAtt widen the bounds but draw nothing, and item images and tree background colours
 * are not drawn here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DorneRo
{
    public class ZhuheZuotu
    {
        private List<KeyValuePair<Color, GraphicsPath>> fillPaths = new List<KeyValuePair<Color, GraphicsPath>>();
        private List<KeyValuePair<Pen, GraphicsPath>> drawPaths = new List<KeyValuePair<Pen, GraphicsPath>>();

        private List<BaseAtt> baseAtts = new List<BaseAtt>();
        /// <summary>
        /// Bounding box of all BaseAtts in their shared coordinate space; its size sets the size of
        /// the output surface.
        /// </summary>
        private Rectangle rec;
        public List<BaseAtt> BaseAtts
        {
            get { return baseAtts; }
            set{ baseAtts = value; }
        }

        void set()
        {
            fillPaths.Clear();
            drawPaths.Clear();
            Jishuan();
            WritePath();
        }

        void Jishuan()
        {
            // Example: A at (10,20) sized 100x50 and B at (60,5) sized 30x200 give x=10, y=5,
            // rx=110 and ry=205, so rec is (10,5,100,200). An empty BaseAtts makes Min throw.
            int x = BaseAtts.Min(t => t.Location.X);
            int y = BaseAtts.Min(t => t.Location.Y);
            int rx = BaseAtts.Max(t => t.Location.X + t.Width);
            int ry = BaseAtts.Max(t => t.Location.Y + t.Height);
            rec.X = x;
            rec.Y = y;
            rec.Width = rx - x;
            rec.Height = ry - y;
        }

        void WritePath()
        {
            foreach (BaseAtt atts in BaseAtts)
            {
                if (atts is TreeAtt)
                {
                    TreeAtt t = atts as TreeAtt;
                    TreePathAndGraphics tpag = new TreePathAndGraphics();
                    tpag.TreeAtt = t;
                    Matrix mm = new Matrix();
                    // Moves the tree from its own origin to the combined origin; in the example
                    // above, B moves by (50,0) and A by (0,15).
                    mm.Translate(t.Location.X - rec.X, t.Location.Y - rec.Y);
                    HashSet<GraphicsPath> yidong = new HashSet<GraphicsPath>();
                    foreach (KeyValuePair<Pen, GraphicsPath> kvp in tpag.DrawPaths)
                    {                        
                        // Transform changes the path in place, so the pairs taken from tpag now
                        // hold the shifted paths.
                        kvp.Value.Transform(mm);
                        yidong.Add(kvp.Value);
                        drawPaths.Add(kvp);
                    }
                    foreach (KeyValuePair<Color, GraphicsPath> kvp in tpag.FillPaths)
                    {
                        // A node's or a text's fill shares its path with the outline moved above; each path moves once.
                        if (yidong.Add(kvp.Value))
                        {
                            kvp.Value.Transform(mm);
                        }
                        fillPaths.Add(kvp);
                    }
                }
            }
        }

        private void write(Graphics g)
        {
            foreach (KeyValuePair<Pen, GraphicsPath> k in drawPaths)
            {
                g.DrawPath(k.Key, k.Value);
            }
            foreach (KeyValuePair<Color, GraphicsPath> k in fillPaths)
            {
                using (SolidBrush brush = new SolidBrush(k.Key))
                {
                    g.FillPath(brush, k.Value);
                }
            }
        }       
        /// <summary>
        /// set must run before the surface is created, because rec supplies the surface's size.
        /// </summary>
        public Metafile WriteMetafile()
        {
            this.set();
            MyMetafile myMeta = new MyMetafile();
            Graphics g = myMeta.graphics(rec.Width, rec.Height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            write(g);
            g.Dispose();
            return myMeta.Meta;
        }
        public Bitmap WritePNG()
        {
            this.set();
            // Unlike TreePathAndGraphics.WriteTree, this clears no background and does not make
            // white transparent.
            Bitmap bmp = new Bitmap(rec.Width,rec.Height);
            Graphics g = Graphics.FromImage (bmp);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            write(g);
            g.Dispose();
            return bmp;
        }
    }
}
