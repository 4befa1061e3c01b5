/*
 * A transparent control that shows one image at its top-left corner and takes that image's size;
 * moving it forces a redraw so the area underneath shows through.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace DorneRo
{
    public class Pointer:UserControl
    {
        public Pointer()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor|ControlStyles.AllPaintingInWmPaint, true);
            this.BackColor = Color.Transparent;
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            // Hiding and showing again makes the window repaint at its new spot; base is not
            // called, so LocationChanged is not raised.
            this.Visible = false;
            this.Visible = true;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, so windows beneath paint before this one.
                cp.ExStyle |= 0x00000020;
                return cp;
            }
        }

        private Image image;
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                this.Size = image.Size;
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            pe.Graphics.DrawImage(this.image, 0, 0);
        }
    }
}
