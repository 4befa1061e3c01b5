using System;
using System.Drawing; 
using System.Collections.Generic; 
using System.Drawing.Drawing2D; 

namespace DorneRo
{
    /// <summary>
    /// 连接线H
    /// </summary>
    [Serializable]
    public class LineAtt
    {
        /// <summary>
        /// 虚实线H
        /// </summary>
        public DashStyle DashStyle;
        /// <summary>
        /// 笔尖的开始位置
        /// </summary>
        public DuandianStyle StarStyle;
        /// <summary>
        /// 位置
        /// </summary>
        public Point Location;
        /// <summary>
        /// 尺寸
        /// </summary>
        public Size Size;
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width = 1;
        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color = Color.Black;
        /// <summary>
        /// 开始点尺寸
        /// </summary>
        public Size StarSize;
        /// <summary>
        /// 结束点尺寸
        /// </summary>
        public Size EndSize;
        /// <summary>
        /// 结束位置
        /// </summary>
        public DuandianStyle EndStyle;
        /// <summary>
        /// 点集合
        /// </summary>
        public List<Point> Points = new List<Point>();
        /// <summary>
        /// 是否跟随结点移动
        /// </summary>
        public bool IsGensui = true;
        /// <summary>
        /// 线画
        /// </summary>
        public LineStyle LineStyle;
    }


}
