/*
 * Lists the tree panels of a ShixituIndex window and switches that window to the tab of a selected
 * panel; the list fills only when Shixitu is assigned.
 */
using DorneRo;
using System.Collections.Generic;
using System.Windows.Forms;

namespace paipu_seldarex.shixitu
{
    public partial class ShixituListFrom : Form
    {
        public ShixituListFrom()
        {
            InitializeComponent();
        }

        ShixituIndex shixitu;

        public ShixituIndex Shixitu { get => shixitu; set { shixitu = value; set(); } }

        private void set()
        {
            foreach (var item in Shixitu.bodytabControl.TabPages)
            {
                TreePanel treePanel = ((TabPage)item).Tag as TreePanel;
                shixituList1.AddTreeAtt(treePanel);
            }
        }

        private void shixituList1_OnSelected(List<TreePanel> treePanels)
        {
            if (treePanels.Count==0)
            {
                return;
            }
            // Parent.Parent is the TabPage that holds the panel; only the first selected panel is
            // shown.
            Shixitu.bodytabControl.SelectedTab = (TabPage)treePanels[0].Parent.Parent;
        }
    }
}
