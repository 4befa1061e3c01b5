using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class TiliSetupForm : Form
    {
        public TiliSetupForm()
        {
            InitializeComponent();
        }

    }
}
