using System.Windows.Forms;

namespace paipu_seldarex
{
    class XiangDao
    {
        public static Form Get()
        {
            return new Form();
        }
    }
}
