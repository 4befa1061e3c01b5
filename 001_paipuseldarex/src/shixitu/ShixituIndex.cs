using System;
using System.Windows.Forms;

namespace paipu_seldarex.shixitu
{
    public partial class ShixituIndex : Form
    {
        public ShixituIndex()
        {
            InitializeComponent();
        }
        public TabControl bodytabControl = new TabControl();
        public void AddTreeAtt(DorneRo.TreeAttSave treeAttSave) { }
        public void Open(string path) { }
    }
}
