/*
 * Lists the hidden nodes of the tree shown by an assigned panel and lets the user pick among them.
 * Assigning ShixituPanel runs set(), which walks the tree from its root collecting nodes whose
 * Display is false. It then fills one read-only grid row per node with its label, a level value, a
 * subtree count and the tab pages whose tree root has the same Id. Each row's Tag holds the node,
 * and its last cell's Tag holds the page list. Clicks, the selection buttons and GetDicSelectNode
 * read these back and report through OnselectNode and OnclickSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorneRo;

namespace paipu_seldarex.ctr_shixitu
{
    public partial class NodeHideList : UserControl
    {
        public NodeHideList()
        {
            InitializeComponent();
        }

        private IShixituPanel shixituPanel;
        /// <summary>
        /// Setting a non-null panel rebuilds the whole list at once; null leaves the old rows and
        /// labels in place.
        /// </summary>
        public IShixituPanel ShixituPanel
        {
            get
            {
                return shixituPanel;
            }
            set
            {
                shixituPanel = value;
                if (ShixituPanel != null)
                {
                    set();
                }
            }
        }

        private TabControl Ztab
        {
            get
            {
                // Walks up the parent chain on first use after the panel is set and caches the first
                // TabControl found; while none is found, the walk repeats on every access.
                if (ztab == null)
                {
                    tabControl(ShixituPanel);
                }
                return ztab;
            }
        }

        /// <summary>
        /// Follows Parent links recursively from c, with c itself checked first, and stores the
        /// first TabControl in ztab; if none is found, ztab stays null.
        /// </summary>
        private void tabControl(Control c)
        {
            if (c is TabControl)
            {
                ztab = c as TabControl;
                return;
            }
            if (c.Parent != null)
            {
                tabControl(c.Parent);
            }
        }

        TabControl ztab = null;
        int nodeCount =0;

        /// <summary>
        /// Hidden nodes from the last set(), in tree-walk order; showList adds one row per entry in
        /// that order.
        /// </summary>
        private List<NodeAtt> hideNodes=new List<NodeAtt>();

        /// <summary>
        /// Maps each selected row's node to the page list on its FubenColumn cell, both placed
        /// there by showList; with no selection the dictionary is empty.
        /// </summary>
        public Dictionary<NodeAtt, List<TabPage>> GetDicSelectNode
        {
            get
            {
                Dictionary<NodeAtt, List<TabPage>> dic = new Dictionary<NodeAtt, List<TabPage>>();
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    if (r.Selected)
                    {
                        NodeAtt na = r.Tag as NodeAtt;
                        List<TabPage> list = r.Cells[FubenColumn.Name].Tag as List<TabPage>;
                        dic.Add(na, list);
                    }
                }
                return dic;
            }
        }

        void set()
        {
            TreeAtt t = ShixituPanel.TreeAtt;
            // A panel set again, or another panel, starts a new list and finds its own TabControl.
            hideNodes.Clear();
            ztab = null;
            diguiHide(t.BootNodeAtt);
            showList();
            namelabel.Text = ShixituPanel.TreeAtt.Name;
            shulianglabel.Text = "隐藏节点 " + hideNodes.Count + " 个";
        }

        /// <summary>
        /// A hidden node is collected but not searched further, so a hidden node beneath another
        /// hidden node gets no row of its own; visible nodes are searched through all their
        /// children.
        /// </summary>
        void diguiHide(NodeAtt node)
        {
            if (!node.Display)
            {
                hideNodes.Add(node);
            }
            else
            {
                if (node.Childs.Count > 0)
                {
                    foreach (NodeAtt n in node.Childs)
                    {
                        diguiHide(n);
                    }
                }
            }
        }

        void showList()
        {
            dataGridView1.Rows.Clear();
            foreach (NodeAtt n in hideNodes)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Tag = n;

                DataGridViewCell cell = new DataGridViewTextBoxCell();
                // Uses the first item's Text, or its Name when Text is null or empty.
                cell.Value = string.IsNullOrEmpty(n.Items[0].Text) ? n.Items[0].Name : n.Items[0].Text;
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                // The largest key of DicNoeAtt minus the node's Leve; e.g. largest key 5 and Leve
                // 2 shows 3.
                cell.Value = ShixituPanel.TreeAtt.DicNoeAtt.Keys.Max() - n.Leve;
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Value = GetNodes(n);
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                // The list is kept on the cell's Tag so clicks and GetDicSelectNode can hand it
                // out without searching the tabs again; the cell value is its count, which the
                // selection buttons compare.
                List<TabPage> pages = FubentabPages(n);
                cell.Value = pages.Count;
                cell.Tag = pages;
                row.Cells.Add(cell);

                dataGridView1.Rows.Add(row);
            }
        }

        int GetNodes(NodeAtt node)
        {
            // nodeCount is shared by the recursion, so it is reset here and starts at 1 for the node
            // itself.
            nodeCount = 0;
            nodeCount++;

            foreach (NodeAtt n in node.Childs)
            {
                diguiNodes(n);
            }
            return nodeCount;
        }

        /// <summary>
        /// Counts every child of a node, but goes deeper only below visible children. E.g. a node
        /// with one visible child holding 3 children and one hidden child holding 4 gives 1 + 2 + 3
        /// = 6.
        /// </summary>
        void diguiNodes(NodeAtt node)
        {
            nodeCount++;

            if (node.Childs.Count > 0 && node.Display)
            {
                foreach (NodeAtt n in node.Childs)
                {
                    diguiNodes(n);
                }
            }
        }

        List<TabPage> FubentabPages(NodeAtt node)
        {
            List<TabPage> tablist = new List<TabPage>();
            // Every page is checked, so several pages with a matching non-empty root Id give
            // several entries.
            foreach (TabPage t in Ztab.TabPages)
            {
                TreePanel tt = t.Tag as TreePanel;
                if (!string.IsNullOrEmpty(tt.TreeAtt.BootNodeAtt.Id) && tt.TreeAtt.BootNodeAtt.Id == node.Id)
                {
                    tablist.Add(t);
                }
            }
            return tablist;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header gives row index -1, which is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            NodeAtt na = dataGridView1.Rows[e.RowIndex].Tag as NodeAtt;
            List<TabPage> list = dataGridView1.Rows[e.RowIndex].Cells[FubenColumn.Name].Tag as List<TabPage>;
            
            if (OnselectNode != null)
            {
                OnselectNode(na, list);
            }
        }

        public delegate void selectNode( NodeAtt nodeAtt, List<TabPage> tabPages);
        public event selectNode OnselectNode;

        /// <summary>
        /// Every row is deselected first, so only rows with at least one page end up selected; the
        /// cast to int holds because showList stores pages.Count.
        /// </summary>
        private void yesfubenbutton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                r.Selected = false;
                if ((int)r.Cells[FubenColumn.Name].Value > 0)
                {
                    r.Selected = true;
                }
            }
            // Each selection button raises this after changing the selection, so a listener
            // reading GetDicSelectNode sees the new rows.
            if (OnclickSelected != null)
            {
                OnclickSelected();
            }
        }

        private void nofubenbutton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                r.Selected = false;
                if ((int)r.Cells[FubenColumn.Name].Value == 0)
                {
                    r.Selected = true;
                }
            }
            if (OnclickSelected != null)
            {
                OnclickSelected();
            }
        }

        private void allbutton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                r.Selected = true;
            }
            if (OnclickSelected != null)
            {
                OnclickSelected();
            }
        }

        private void fanxuanbutton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // Each row is flipped on its own: selected rows become unselected and the rest
                // selected.
                r.Selected=!r.Selected;
            }

            if (OnclickSelected != null)
            {
                OnclickSelected();
            }
        }

        private void noxuanbutton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                r.Selected = false;
            }
            if (OnclickSelected != null)
            {
                OnclickSelected();
            }
        }

        public delegate void clickSelected();
        public event clickSelected OnclickSelected;
    }
}
