/*
 * Lists tree panels by their TreeAtt name and keeps each panel in its item's Tag. On every
 * selection change, it collects the selected items' panels into a new list and raises OnSelected.
 * The ListView allows several selected items, and clearing the selection also fires, so the list
 * can hold many panels or none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorneRo;

namespace paipu_seldarex.ctr_shixitu
{
    /// <summary>
    /// 世系图列表，按树名称列出，选择改变时给出所选的图
    /// </summary>
    public partial class ShixituList : UserControl
    {
        public ShixituList()
        {
            InitializeComponent();
        }

        public delegate void selected(List<TreePanel> treePanels);
        public event selected OnSelected;

        public void AddTreeAtt(TreePanel treePanel)
        {
            ListViewItem item = new ListViewItem(treePanel.TreeAtt.Name);
            item.Tag = treePanel;
            listView1.Items.Add(item);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<TreePanel> list = new List<TreePanel>();
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                list.Add((TreePanel)item.Tag);
            }
            if (OnSelected != null)
            {
                OnSelected(list);
            }
        }
    }
}
