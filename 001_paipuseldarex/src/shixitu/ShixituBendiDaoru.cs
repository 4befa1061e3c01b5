using System;
using System.Windows.Forms;

namespace paipu_seldarex.shixitu
{
    public partial class ShixituBendiDaoru : Form
    {
        public ShixituBendiDaoru()
        {
            InitializeComponent();
        }

    }
}
