/*
 * Dialog that shows and edits two settings from SetupClass.GetSetup: whether closing exits, and
 * whether the prompt should appear again. Load copies the settings into the controls, and
 * confirming writes them back, saves them and returns OK.
 */
using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class CloseTishi : Form
    {
        public CloseTishi()
        {
            InitializeComponent();
        }
        SetupClass sc = SetupClass.GetSetup;

        private void CloseTishi_Load(object sender, EventArgs e)
        {
            yescloseradioButton.Checked = sc.Isclose;
            nocloseradioButton.Checked = !sc.Isclose;
       // The checkbox holds the inverse of sc.CloseTishi, so a checked box stores CloseTishi as
       // false.
       closetishicheckBox.Checked = !sc.CloseTishi;

        }

        private void quedingbutton_Click(object sender, EventArgs e)
        {
            sc.Isclose = yescloseradioButton.Checked;
            sc.CloseTishi = !closetishicheckBox.Checked;
            SetupClass.SaveSetup(sc);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
