using System;
using System.Windows.Forms;

namespace paipu_seldarex.shixitu
{
    public partial class AddFuben : Form
    {
        public AddFuben()
        {
            InitializeComponent();
        }
        public DorneRo.NodeAtt Node { get; set; }
        public string TreeName { get; set; }
        public bool Display { get; set; }
    }
}
