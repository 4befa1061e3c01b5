/*
 * A transparent panel that shows a whole tree as one picture. Whenever the TreeAtt is assigned,
 * the panel paints, or UpSet runs, set() recomputes the tree layout, resizes and moves the panel
 * to match, renders the tree into a new image and keeps the item rectangles of that render in
 * SelectRects. Moving the panel writes its location back into the TreeAtt, so the next set() keeps
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DorneRo
{
    public class ShishuPanel:IShixituPanel
    {
        private Image image;
        private TreeAtt treeAtt;
        private Dictionary<Rectangle, ItemAtt> selectRects;

        public ShishuPanel()
            : base()
        {
            this.SuspendLayout();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor |ControlStyles.AllPaintingInWmPaint, true);
            this.BackColor = Color.Transparent;
            this.LocationChanged += new EventHandler(ShishuPanel_LocationChanged);
            this.ResumeLayout(false);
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
        /// <summary>
        /// set() runs on every paint, so TreeAtt must be assigned before the control is first
        /// painted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            set();
            if (image != null)
            {
                e.Graphics.DrawImage(image, 0, 0);
            }             
        }
        /// <summary>
        /// set() assigns Location from TreeAtt, which comes back here with the same value, so that
        /// round trip changes nothing.
        /// </summary>
        private void ShishuPanel_LocationChanged(object sender, EventArgs e)
        {            
            this.TreeAtt.Location = this.Location;
        }
        public override TreeAtt TreeAtt
        {
            get { return treeAtt; }
            set
            {
                treeAtt = value;
                set();
            }
        }
        public override Dictionary<Rectangle, ItemAtt> SelectRects
        {
            get { return selectRects; }
            protected set
            {
                selectRects = value;
            }
        }
        private void set()
        {
            this.TreeAtt.UpdataNodeAtt();
            this.Width = TreeAtt.Width;
            this.Height = TreeAtt.Height;
            this.Location = TreeAtt.Location;
            TreePathAndGraphics tpg = new TreePathAndGraphics();
            tpg.TreeAtt = TreeAtt;
            // The old image is disposed only after the field points at the new one, so the field
            // never holds a disposed image.
            Image jiu = this.image;
            // libgdiplus (Mono) plays a recorded metafile back blank, so a bitmap is drawn there.
            this.image = Type.GetType("Mono.Runtime") != null ? (Image)tpg.WriteTree() : tpg.WriteTreeAsMetafile();
            jiu?.Dispose();
            this.selectRects = tpg.SelectItemRects;
        }
        public override void UpSet()
        {
            base.UpSet();           
            set();
            Invalidate();            
            Update();
        }
    }
}
