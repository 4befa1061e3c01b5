using System;
using System.Windows.Forms;

namespace DorneRo
{
    public class PickBox
    {
        public void WireControl(Control ctl)
        {
        }
    }
}
