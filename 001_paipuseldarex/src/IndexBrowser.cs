using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class IndexBrowser : Form
    {
        public IndexBrowser()
        {
            InitializeComponent();
        }

    }
}
