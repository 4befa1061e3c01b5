/*
 * A user control that, on Load, builds one Node control per node listed in its TreeAtt and one
 * Line control per non-root node, taking its size and background from the TreeAtt. TreeAtt must be
 * set before Load fires.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorneRo
{
    public class Tree : UserControl
    {
        private TreeAtt treeAtt;
        private System.ComponentModel.IContainer components;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020;
                return cp;
            }
        }

        public Tree()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public TreeAtt TreeAtt
        {
            get { return treeAtt; }
            set { treeAtt = value; }
        }

        private void Tree_Load(object sender, EventArgs e)
        {
            showtree();
        }

        private void showtree()
        {
            // Existing child controls are removed first, so only the controls built here remain.
            Controls.Clear();
            Width = TreeAtt.Width;
            Height = TreeAtt.Height;
            BackColor = TreeAtt.BackColor;
            foreach (NodeAtt node in TreeAtt.NodeAtts)//节点处理
            {
                Node row = new Node();
                row.NodeAtt = node;
                Controls.Add(row);
                writeline(row);
            }
        }

        /// <summary>
        /// The root node gets no connector. The Line is stored on the Node only when its LineAtt
        /// has IsGensui set, but every Line is wired to a new PickBox.
        /// </summary>
        private void writeline(Node node)
        {
            if (node.NodeAtt == treeAtt.BootNodeAtt)
            {
                return;
            }
            Line l = new Line();
            l.Node = node;
            l.LineAtt = node.NodeAtt.Line;
            this.Controls.Add(l);
            if (node.NodeAtt.Line.IsGensui)
            {
                node.Line = l;
            }
            PickBox pb = new PickBox();
            pb.WireControl(l);
        }

        private void Tree_LocationChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup; hooking Load to Tree_Load is what starts showtree.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Tree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "Tree";
            this.Load += new System.EventHandler(this.Tree_Load);
            this.LocationChanged += new System.EventHandler(this.Tree_LocationChanged);
            this.ResumeLayout(false);

        }
    }
}
