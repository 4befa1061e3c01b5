using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class ziduangaoji : Form
    {
        public ziduangaoji()
        {
            InitializeComponent();
        }
        public string ZhifuQian { get; set; }
        public string ZhifuHou { get; set; }
        public bool Isbiaoshi { get; set; }
    }
}
