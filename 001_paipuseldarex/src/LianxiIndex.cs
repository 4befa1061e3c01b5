using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class LianxiIndex : Form
    {
        public LianxiIndex()
        {
            InitializeComponent();
        }
        public static LianxiIndex GetLianxi { get { return new LianxiIndex(); } }
    }
}
