using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class UpfileForm : Form
    {
        public UpfileForm()
        {
            InitializeComponent();
        }

    }
}
