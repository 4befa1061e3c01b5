using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class ShixituYuanshu : Form
    {
        public ShixituYuanshu()
        {
            InitializeComponent();
        }

    }
}
