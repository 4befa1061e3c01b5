using System.Drawing; 
using System.Windows.Forms; 

namespace DorneRo
{
    /// <summary>
    /// 返回控制的在最后一个窗口里面的位置
    /// </summary>
    public class LocationOnCtr
    {
        /// <summary>
        ///控件上当与窗体的位置 控件在二层以上使用
        /// </summary>
        /// <param name="ctr"></param>
        /// <returns></returns>
        public static Point LocationOnUpctr(Control ctr)
        {
            Point pos = new Point(0, 0);
            // ctr needs a parent. When that parent is the top window, the result is ctr's own
            // location.
            if (ctr.Parent.Parent == null)
            {
                return ctr.Location;
            }
            // Every parent below the top window adds its location: parent (10,10) plus control (5,5)
            // gives (15,15).
            for (Control c = ctr.Parent; c.Parent != null; c = c.Parent) pos.Offset(c.Location); //offset get the distance of the two object
            pos.Offset(ctr.Location);

            return pos;
        }


    }
}
