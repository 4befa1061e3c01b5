using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class ZhupuCreate : Form
    {
        public ZhupuCreate()
        {
            InitializeComponent();
        }

    }
}
