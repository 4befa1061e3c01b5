/*
 * Renders a LineAtt polyline into a bitmap and shows it as a transparent control sized to
 * LineAtt.Size at LineAtt.Location. Drawing runs once both LineAtt and Node are set, whichever
 * comes last, and runs again when either is set later. When the line follows its node (IsGensui),
 * it registers itself as the node's Line. Each drawing also attaches a PickBox to the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo
{
    public partial class Line : UserControl
    {
        Bitmap image;
        Node node;
        LineAtt lineAtt;
        public LineAtt LineAtt
        {
            get
            {
                return lineAtt;
            }

            set
            {
                lineAtt = value;
                // Both properties must be non-null, so the two setters can run in either order.
                if (this.LineAtt != null && Node != null)
                {
                    writeline();
                }
            }
        }

        public Node Node
        {
            get
            {
                return node;
            }

            set
            {
                node = value;
                if (this.LineAtt != null && Node != null)
                {
                    writeline();

                }
            }
        }

        public Line()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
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
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            pe.Graphics.DrawImage(image, 0, 0);
        }
        void writeline()
        {
            LineAtt att = LineAtt;
            try
            {
                Bitmap old = image;
                // The new bitmap replaces the field before the old one is freed.
                image = new Bitmap(att.Size.Width, att.Size.Height);
                old?.Dispose();
                Graphics g = Graphics.FromImage(image);
                Pen p = new Pen(att.Color, att.Width);
                // Points are relative to the control's top-left corner, which sits at
                // att.Location.
                g.DrawLines(p, att.Points.ToArray());
                p.Dispose();
                g.Dispose();
                Size = att.Size;
                Location = att.Location;
            }
            catch (Exception err)
            {
                // The size and the error are shown, then the exception is rethrown to the caller.
                MessageBox.Show(att.Size.ToString());
                MessageBox.Show(err.ToString());
                throw;
            }
            if (att.IsGensui)
            {
                // Setting Node.Line hands the node a reference to this control.
                Node.Line = this;
            }
            PickBox pc = new PickBox();
            pc.WireControl(this);

        }
    }
}
