using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class PaipuWin : Form
    {
        public PaipuWin()
        {
            InitializeComponent();
        }
        public string Accpath { get; set; }
        public string Tiliname { get; set; }
    }
}
