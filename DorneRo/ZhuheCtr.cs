/*
 * Moves a set of controls together with a main control. Mouse down on the main control records
 * each control's ItemAtt.Location, so every control in the list must be an Item. While the button
 * is held, each mouse move places every control at the main control's current location plus its
 * recorded offset, and mouse up stops this.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DorneRo
{
    public class ZhuheCtr
    {
        private Control Zhuctr;
        private List<Control> Controls;
        private List<Point> OldControlsPoint = new List<Point>();
        private Point Oldpoint;
        private bool IsMove;

        public ZhuheCtr(Control Zhuctr, List<Control> Controls)
        {
            this.Zhuctr = Zhuctr;
            this.Controls = Controls;
            Zhuctr.MouseMove -= new MouseEventHandler(Zhuctr_MouseMove);
            Zhuctr.MouseDown -= new MouseEventHandler(Zhuctr_MouseDown);
            Zhuctr.MouseUp -= new MouseEventHandler(Zhuctr_MouseUp);
            Zhuctr.MouseDown += new MouseEventHandler(Zhuctr_MouseDown);
            Zhuctr.MouseMove += new MouseEventHandler(Zhuctr_MouseMove);
            Zhuctr.MouseUp += new MouseEventHandler(Zhuctr_MouseUp);
        }

        void Zhuctr_MouseUp(object sender, MouseEventArgs e)
        {
            IsMove = false;
        }

        void Zhuctr_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsMove) return;
            // i keeps each control matched with the offset recorded for it at mouse down, so the
            // list order must not change during a drag. For example, with the main control at
            // (100,50) and a recorded offset of (10,5), the control goes to (110,55).
            int i = 0;
            foreach (Control c in this.Controls)
            {
                int x = OldControlsPoint[i].X;
                int y = OldControlsPoint[i].Y;
                Point p = new Point(Zhuctr.Location.X + x, Zhuctr.Location.Y + y);
                c.Location = p;
                i++;
            }
        }

        private void Zhuctr_MouseDown(object sender, MouseEventArgs e)
        {
            IsMove = true;
            Oldpoint = Zhuctr.Location;
            OldControlsPoint.Clear();
            foreach (Control c in Controls)
            {
                Item item = c as Item;
                OldControlsPoint.Add(item.ItemAtt.Location);
            }
        }

        void Zhuctr_LocationChanged(object sender, EventArgs e)
        {
        }

        private Point TopPoint(Control c)
        {
            return new Point();
        }
    }
}
