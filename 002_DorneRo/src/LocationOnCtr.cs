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
            // ctr needs a parent. When that parent has no parent, the result is (0,0).
            if (ctr.Parent.Parent == null)
            {
                return pos;
            }
            // Only one level is added: parent (10,10) plus control (5,5) gives (15,15).
            pos.Offset(ctr.Parent.Location); //offset get the distance of the two object
            pos.Offset(ctr.Location);

            return pos;
        }


    }
}
