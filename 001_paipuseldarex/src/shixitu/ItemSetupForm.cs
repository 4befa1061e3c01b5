using System;
using System.Windows.Forms;

namespace paipu_seldarex.shixitu
{
    public partial class ItemSetupForm : Form
    {
        public ItemSetupForm()
        {
            InitializeComponent();
        }
        public ShixituIndex Shixitu { get; set; }
        public DorneRo.IShixituPanel TreePanel { get; set; }
        public DorneRo.ItemAtt ItemAtt { get; set; }
        public DorneRo.NodeAtt NodeAtt { get; set; }
    }
}
