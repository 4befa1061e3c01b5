/*
 * Scales all descendant controls of one container in proportion when the container resizes. The
 * constructor saves each descendant's width, height, left, top and font size as a colon-separated
 * Tag. Every resize scales those saved values by the ratio of the current container size to its
 * size at construction, so rounding does not build up over repeated resizes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorneRo
{
    public class ShuoFangCtr
    {
        private float X;
        private float Y;
        private Control control;
        public ShuoFangCtr(Control control)
        {
            this.control = control;
            X = control.Width;
            Y = control.Height;
            setTag(control);
            control.Resize += new EventHandler(Control_Resize);
        }
        private void Control_Resize(object sender, EventArgs e)
        {
            // The float fields make these float ratios: built 400 wide and now 600, newx is 1.5,
            // so a child saved as Width 100, Left 50 becomes 150 and 75.
            float newx = (control.Width) / X;
            float newy = control.Height / Y;
            setControls(newx, newy, control);
        }
        private void setControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                // Each child must have been present when the constructor ran, since this reads the
                // Tag written then; font size follows the height ratio only.
                string[] mytag = con.Tag.ToString().Split(new char[] { ':' });
                float a = Convert.ToSingle(mytag[0]) * newx;
                con.Width = (int)a;
                a = Convert.ToSingle(mytag[1]) * newy;
                con.Height = (int)(a);
                a = Convert.ToSingle(mytag[2]) * newx;
                con.Left = (int)a;
                a = Convert.ToSingle(mytag[3]) * newy;
                con.Top = (int)(a);
                Single currentSize = Convert.ToSingle(mytag[4]) * newy;
                // A zero height gives size 0, which Font rejects; the font is then left as it is.
                if (currentSize > 0)
                {
                    con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                }
                if (con.Controls.Count > 0)
                {
                    setControls(newx, newy, con);
                }
            }
        }
        private void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ":" + con.Height + ":" + con.Left + ":" + con.Top + ":" + con.Font.Size;
                if (con.Controls.Count > 0)
                {
                    setTag(con);
                }
            }
        }
    }
}
