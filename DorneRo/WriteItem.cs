/*
 * Lets the user drag out a rectangle on a Node to add an item to it. Mouse down places a yellow
 * PictureBox as a drag marker, and mouse move stretches it between the press point and the cursor.
 * Mouse up drops the marker if the drag has no area; otherwise it appends a new ItemAtt with that
 * location and size to the node's NodeAtt and rebuilds the node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace DorneRo
{
    public class WriteItem
    {
        private Node node;
        private PictureBox itembox;
        /// <summary>
        /// cliklocation is the fixed press point; stralocation is the top-left corner of the
        /// current drag rectangle.
        /// </summary>
        private Point stralocation,cliklocation;
        private Size size;

        public WriteItem(Node node)
        {
            this.node = node;
            node.MouseDown +=new MouseEventHandler(Node_MouseDown);
            node.MouseMove +=new MouseEventHandler(Node_MouseMove);
            node.MouseUp +=new MouseEventHandler(Node_MouseUp);
        }

        private void LocationAndSize(MouseEventArgs e)
        {
            // Normalises any drag direction: pressing at (50,40) and moving to (20,60) gives
            // location (20,40) and size (30,20).
            size = new Size(Math.Abs(e.X - cliklocation.X), Math.Abs(e.Y - cliklocation.Y));
            stralocation.X = cliklocation.X <e.X? cliklocation.X : e.X;
            stralocation.Y = cliklocation.Y <e.Y ? cliklocation.Y : e.Y;
        }

        private void Node_MouseDown(object sender, MouseEventArgs e)
        {
            stralocation =e.Location;
            cliklocation = e.Location;
            // Size starts empty, so a click without movement counts as zero area on release.
            size = Size.Empty;
            itembox = new PictureBox();
            itembox.BackColor = Color.Yellow;
            node.Controls.Add(itembox);
        }

        private void Node_MouseMove(object sender, MouseEventArgs e)
        {
            if (itembox == null) return;
            LocationAndSize(e);
            itembox.Location = stralocation;
            itembox.Size = size;
        }

        private void Node_MouseUp(object sender, MouseEventArgs e)
        {
            // A zero width or height, as from a perfectly horizontal drag, discards the marker and
            // adds no item.
            if (size.Width==0||size.Height==0)
            {
                node.Controls.Remove(itembox);
                itembox?.Dispose();
                itembox = null;
                return;
            }
            ItemAtt ia;
            if (node.NodeAtt.Items.Count>0)
            {
                // The new item copies the last item's other settings; only Text, Location and Size
                // are replaced.
                ia =node.NodeAtt.Items.LastOrDefault().Copy();
                ia.Text = "内容";
                ia.Location = stralocation;
                ia.Size = size;
            }
            else
            {
                ia = new ItemAtt();
                ia.Text = "内容";
                ia.Location = stralocation;
                ia.Size = size;
            }
            ia.NodeAtt = node.NodeAtt;
            node.NodeAtt.Items.Add(ia);
            // Clearing all child controls removes the marker, and any other child controls, before
            // UpdataNode rebuilds the node.
            node.Controls.Clear();
            node.UpdataNode();
            itembox?.Dispose();
            itembox = null;
        }
    }
}
