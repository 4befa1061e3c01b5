/*
 * Shows a TreeAtt as a transparent, double-buffered panel that paints one cached image of the
 * tree. Assigning TreeAtt runs UpSet, which sizes and places the panel from the tree, lets the
 * tree update its nodes, drops the cached image and rebuilds it through a TreePathAndGraphics,
 * whose selectable rectangles become SelectRects. Moving the panel writes its Location back to the
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DorneRo
{
    public class TreePanel : IShixituPanel
    {
        private TreeAtt treeAtt;
        private Image image;
        TreePathAndGraphics treePath = new TreePathAndGraphics();
        private Dictionary<Rectangle, ItemAtt> selectRects;

        public TreePanel()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Transparent;
        }

        private void TreePanel_LocationChanged(object sender, EventArgs e)
        {
            this.TreeAtt.Location = this.Location;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the extended style WS_EX_TRANSPARENT so what lies beneath the panel shows
                // through.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Paints only the cache; if Showmap failed before caching, nothing is drawn here.
            if (image != null)
            {
                e.Graphics.DrawImage(image, 0, 0);
            }
        }

        /// <summary>
        /// 树对象
        /// </summary>
        public override TreeAtt TreeAtt
        {
            get
            {
                return treeAtt;
            }
            set
            {
                // The handler is detached while UpSet assigns Location, so loading a tree does not
                // write that location back into it.
                LocationChanged -= TreePanel_LocationChanged;
                treeAtt = value;
                UpSet();
                LocationChanged += TreePanel_LocationChanged;
            }
        }

        public override void UpSet()
        {
            base.UpSet();
            Controls.Clear();
            Width = TreeAtt.Width;
            Height = TreeAtt.Height;
            Location = TreeAtt.Location;
            TreeAtt.UpdataNodeAtt();
            // The old image is disposed and cleared first, because Showmap returns early whenever
            // an image is cached.
            image?.Dispose();
            image = null;
            Showmap();
            // A same-sized tree gets no repaint from the size change, so the old drawing would stay.
            Invalidate();
        }

        /// <summary>
        /// 导航树可选择部分
        /// </summary>
        public override Dictionary<Rectangle, ItemAtt> SelectRects
        {
            get
            {
                return selectRects;
            }
            protected set
            {
                selectRects = value;
            }
        }

        /// <summary>
        /// 绘制导航树
        /// </summary>
        private void Showmap()
        {
            if (image != null)
            {
                return;
            }

            try
            {
                treePath.TreeAtt = this.TreeAtt;
                // libgdiplus (Mono) plays a recorded metafile back blank, so a bitmap is drawn there.
                image = Type.GetType("Mono.Runtime") != null ? (Image)treePath.WriteTree() : treePath.WriteTreeAsMetafile();
                // Paints at once rather than waiting for the next OnPaint.
                using (Graphics g = CreateGraphics()) g.DrawImage(image, 0, 0);
            }
            catch (Exception)
            {
                // On any failure the tree is drawn through the WriteTree overload that takes this
                // panel; image keeps whatever was assigned before the exception, otherwise it
                // stays null.
                treePath.TreeAtt = this.TreeAtt;
                treePath.WriteTree(this);
            }
            //导航树可选择部分
            SelectRects = treePath.SelectItemRects;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
