using System.Collections.Generic;
using System.Windows.Forms;
using DorneRo;

namespace paipu_seldarex.ctr_shixitu
{
    public partial class ShixituList : UserControl
    {
        public ShixituList()
        {
        }
        public delegate void selected(List<TreePanel> treePanels);
        public event selected OnSelected;
        public void AddTreeAtt(TreePanel treePanel)
        {
        }
    }
}
