/*
 * Builds a GraphicsPath for a connecting line in absolute coordinates by adding LineAtt.Location
 * to each stored point. It returns null when the line has no points, so callers must check for
 * null before drawing.
 */
using System.Collections.Generic; 
using System.Drawing; 
using System.Drawing.Drawing2D; 
using System.Linq; 
 
namespace DorneRo
{/// <summary>
 /// 为Print服务的描绘类
 /// </summary>
    public class LinePath
    {
   
        LineAtt lineAtt;
        NodeAtt nodeAtt; 
        /// <summary>
        /// 线属性
        /// </summary>
        public LineAtt LineAtt
        {
            get
            {
                return lineAtt;
            }

            set
            {
                lineAtt = value;
            }
        }
        public NodeAtt NodeAtt
        {
            get
            {
                return nodeAtt;
            }

            set
            {
                nodeAtt = value;
            }
        }

        /// <summary>
        /// 生成连接线的描绘路径
        /// </summary>
        public GraphicsPath Path()
        {
            // LineAtt must be non-null; an empty point list yields null, not an empty path.
            if (this.LineAtt.Points.Count == 0)
            {
                return null;
            }
            List<Point> points = new List<Point>();
            foreach (Point po in this.LineAtt.Points)
            {
                Point point = new Point();
                // Location (50,20) with stored point (3,4) gives (53,24).
                point.X= this.LineAtt.Location.X + po.X;
                point.Y = this.LineAtt.Location.Y + po.Y;
                points.Add(point);
            }
            GraphicsPath gpath;
            gpath = new GraphicsPath();

            // Points are joined in list order into one open figure.
            gpath.AddLines(points.ToArray()); 
            return gpath;  

        }
    }
}
