/*
 * Lets a user move a control by dragging it and resize it by dragging eight small black labels
 * placed around it. WireControl hooks the control's mouse, bounds, parent and dispose events. A
 * left press selects the box: it hides the previously selected box's handles, creates its own
 * handles as siblings in the control's parent if needed, and places them. Every move or resize
 * raises LocationChanged or SizeChanged, which places the handles again. The hooked-control set
 * and the selected box are static and shared by all instances, so only one box shows handles at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo
{
    /// <summary>
    /// 选中控件后显示八个控制点：拖动控件移动它，拖动边角的控制点改变大小；
    /// 控件自己的位置、尺寸改变事件把新值写回其属性类
    /// </summary>
    public class PickBox
    {
        /// <summary>
        /// Handle side length in pixels; handles sit just outside the control's edges.
        /// </summary>
        private const int BOX = 7;
        /// <summary>
        /// Smallest width or height that a handle drag may leave.
        /// </summary>
        private const int MIN = 4;
        /// <summary>
        /// Controls already hooked by any instance; a control leaves the set only when it is
        /// disposed.
        /// </summary>
        private static readonly HashSet<Control> wired = new HashSet<Control>();
        private static PickBox selected;
        /// <summary>
        /// Cursor for each handle index, in the same clockwise order as the handles, so opposite
        /// corners share a diagonal cursor.
        /// </summary>
        private static readonly Cursor[] cursors =
        {
            Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE,
            Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE
        };

        private Control ctl;
        /// <summary>
        /// Parent the handles were added to; a different parent at the next selection forces the
        /// handles to be rebuilt.
        /// </summary>
        private Control handleParent;
        private Label[] handles;
        /// <summary>
        /// Press point in the coordinates of the control that was pressed; moving and sizing share
        /// it because only one drag runs at a time.
        /// </summary>
        private Point down;
        private bool moving, sizing;

        public void WireControl(Control ctl)
        {
            // 同一控件只接一次，否则一次拖动会移动多次
            if (!wired.Add(ctl)) return;
            this.ctl = ctl;
            ctl.MouseDown += Ctl_MouseDown;
            ctl.MouseMove += Ctl_MouseMove;
            ctl.MouseUp += Ctl_MouseUp;
            ctl.LocationChanged += Ctl_BoundsChanged;
            ctl.SizeChanged += Ctl_BoundsChanged;
            // The handles live in the old parent, so they are dropped and rebuilt at the next
            // selection.
            ctl.ParentChanged += (s, e) => RemoveHandles();
            ctl.Disposed += (s, e) => { RemoveHandles(); wired.Remove(ctl); };
        }

        /// <summary>
        /// 能写条目的节点(WriteItem)左键拖动用于画条目，只能由控制点改变大小
        /// </summary>
        private bool CanMove
        {
            get
            {
                Node node = ctl as Node;
                return node == null || !node.IsWriteItem;
            }
        }

        private void Ctl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Select();
            down = e.Location;
            // Selection happens even when CanMove is false, so the handles still appear and
            // resizing still works.
            moving = CanMove;
        }

        private void Ctl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!moving) return;
            // e is relative to the control, which follows the mouse, so the offset from the press
            // point is the step: pressed at (5,5), with the mouse now at (8,4), the control moves
            // by (3,-1).
            ctl.Location = new Point(ctl.Left + e.X - down.X, ctl.Top + e.Y - down.Y);
        }

        private void Ctl_MouseUp(object sender, MouseEventArgs e)
        {
            moving = false;
        }

        private void Ctl_BoundsChanged(object sender, EventArgs e)
        {
            // Only the selected box has visible handles to keep in place.
            if (selected == this) PlaceHandles();
        }

        private void Select()
        {
            // Without a parent there is nowhere to add the handles.
            if (ctl.Parent == null) return;
            if (selected != null && selected != this) selected.ShowHandles(false);
            if (handles == null || handleParent != ctl.Parent)
            {
                RemoveHandles();
                handleParent = ctl.Parent;
                handles = new Label[8];
                for (int i = 0; i < 8; i++)
                {
                    Label h = new Label();
                    h.Name = "pickbox" + i;
                    h.Tag = i;
                    h.Size = new Size(BOX, BOX);
                    h.BackColor = Color.Black;
                    h.Cursor = cursors[i];
                    h.MouseDown += Handle_MouseDown;
                    h.MouseMove += Handle_MouseMove;
                    h.MouseUp += (s, e) => sizing = false;
                    handles[i] = h;
                    handleParent.Controls.Add(h);
                }
            }
            selected = this;
            ShowHandles(true);
        }

        private void ShowHandles(bool show)
        {
            if (handles == null) return;
            foreach (Label h in handles)
            {
                h.Visible = show;
                // Raising each handle keeps it above the control and its other siblings, so it can
                // be grabbed.
                if (show) h.BringToFront();
            }
            if (show) PlaceHandles();
        }

        private void RemoveHandles()
        {
            if (selected == this) selected = null;
            if (handles == null) return;
            foreach (Label h in handles)
            {
                h.Dispose();
            }
            handles = null;
            handleParent = null;
        }

        /// <summary>
        /// 控制点顺序：左上、上、右上、右、右下、下、左下、左
        /// </summary>
        private void PlaceHandles()
        {
            if (handles == null) return;
            Rectangle r = ctl.Bounds;
            // Bounds (10,20,100,50) give l=3, cx=56, rr=110, t=13, cy=41 and b=70, so corner
            // handles touch the corners from outside and middle handles are centred on each edge.
            int l = r.Left - BOX, cx = r.Left + (r.Width - BOX) / 2, rr = r.Right;
            int t = r.Top - BOX, cy = r.Top + (r.Height - BOX) / 2, b = r.Bottom;
            Point[] ps =
            {
                new Point(l, t), new Point(cx, t), new Point(rr, t), new Point(rr, cy),
                new Point(rr, b), new Point(cx, b), new Point(l, b), new Point(l, cy)
            };
            for (int i = 0; i < 8; i++)
            {
                handles[i].Location = ps[i];
            }
        }

        private void Handle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            down = e.Location;
            sizing = true;
        }

        /// <summary>
        /// 控制点随所拖的边移动，所以每次只加上鼠标相对按下点的位移
        /// </summary>
        private void Handle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!sizing) return;
            // Tag holds the index given in Select, which decides the edges this handle drags.
            int i = (int)((Control)sender).Tag;
            int dx = e.X - down.X, dy = e.Y - down.Y;
            Rectangle r = ctl.Bounds;
            int left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
            // Left-side handles 0, 6 and 7 move the left edge but stop MIN short of the right
            // edge: with left 10, right 20 and dx 15, left becomes min(25,16)=16.
            if (i == 0 || i == 6 || i == 7) left = Math.Min(left + dx, right - MIN);
            if (i == 2 || i == 3 || i == 4) right = Math.Max(right + dx, left + MIN);
            // Top-side handles 0, 1 and 2 likewise stop MIN above the bottom edge.
            if (i == 0 || i == 1 || i == 2) top = Math.Min(top + dy, bottom - MIN);
            if (i == 4 || i == 5 || i == 6) bottom = Math.Max(bottom + dy, top + MIN);
            // SetBounds raises the bounds events that place the handles again, so the dragged
            // handle keeps its offset from the press point.
            ctl.SetBounds(left, top, right - left, bottom - top);
        }
    }
}
