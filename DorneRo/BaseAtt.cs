using System;
using System.Drawing;

namespace DorneRo
{
    /// <summary>
    /// Location is a public field, not a property, so callers can set Location.X in place, and the
    /// layout code depends on this.
    /// </summary>
    [Serializable]
    public abstract class BaseAtt
    {
        /// <summary>
        /// 宽
        /// </summary>
        protected int width;
        /// <summary>
        /// 高
        /// </summary>
        protected int height;

        /// <summary>
        /// 宽
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 高
        /// </summary>
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// 坐标
        /// </summary>
        public Point Location = new Point(0, 0);
    }
}
