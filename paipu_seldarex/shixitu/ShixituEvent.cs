/*
 * Attaches a right-click context menu and a double-click handler to a tree panel, and routes the
 * menu choices to per-node actions: copy a node into a new tree, show or hide the nodes below it,
 * delete it, or open settings forms for the node or one of its content boxes. Each action reads
 * its target from the clicked menu item's Tag and, where the tree changes, refreshes the panel
 * that opened the menu. Set must run after TreePanel is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorneRo;

namespace paipu_seldarex.shixitu
{
    class ShixituEvent
    {
        private IShixituPanel treePanel;
        public IShixituPanel TreePanel { get => treePanel; set { treePanel = value; } }
        private ShixituIndex shixitu;
        public ShixituIndex Shixitu { get { return shixitu; } set { shixitu = value; }
        }

        /// <summary>
        /// Copied, together with Zhupuid, into every tree saved by It_fuben.
        /// </summary>
        private int lianpuid;

        public int Lianpuid { get => lianpuid; set => lianpuid = value; }
        public int Zhupuid { get => zhupuid; set => zhupuid = value; }

        /// <summary>
        /// Shared by every right-click, so its items are rebuilt on each one.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
        private int zhupuid;

        public void Set()
        {
            // Uses the panel from the property at the time Set runs; assigning TreePanel later
            // does not move these handlers.
            treePanel.ContextMenuStrip = contextMenuStrip1;
            treePanel.MouseDown += TreePanel_MouseDown;
            treePanel.MouseDoubleClick += TreePanel_MouseDoubleClick;
        }

        private void TreePanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MessageBox.Show("ok");
            // Every hit rectangle that contains the click point opens its own form, so overlapping
            // rectangles open several dialogs one after another.
            foreach (var rt in TreePanel.SelectRects.ToArray())
            {
                if (rt.Key.Contains(e.Location))
                {
                    var att = rt.Value;
                    NodeSetupForm nodeform = new NodeSetupForm();
                    nodeform.Shixitu = Shixitu;
                    nodeform.TreePanel = TreePanel;
                    
                    nodeform.NodeAtt = att.NodeAtt;
                    nodeform.ShowDialog();
                }
            }
        }

        private void TreePanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right-button press rebuilds the menu; other buttons leave the last menu as it
            // was.
            if (e.Button != MouseButtons.Right) return;

            // The menu is built before it shows, so clicking empty space leaves it with no items.
            contextMenuStrip1.Items.Clear();
            foreach (var rt in TreePanel.SelectRects.ToArray())
            {
                if (rt.Key.Contains(e.Location))
                {

                    // Puts a separator between the groups when several rectangles overlap the
                    // point; the first group gets none.
                    if (contextMenuStrip1.Items.Count > 0)
                    {
                        contextMenuStrip1.Items.Add(new ToolStripSeparator());
                    }

                    var item = new ToolStripMenuItem();
                    // The labels use the node's first item, so each hit node must have at least
                    // one item.
                    item.Text = "创建副本_" + rt.Value.NodeAtt.Items[0].Text;
                    item.Tag = rt.Value.NodeAtt;
                    item.Click += It_fuben;
                    
                    contextMenuStrip1.Items.Add(item);

                    item = new ToolStripMenuItem();
                    item.Text = (rt.Value.NodeAtt.Display ? "隐藏下节点" : "显示下节点") + "_" + rt.Value.NodeAtt.Items[0].Text;
                    item.Tag = rt.Value.NodeAtt;
                    item.Click += It_display;

                    contextMenuStrip1.Items.Add(item);

                    item = new ToolStripMenuItem();
                    item.Text = "删除节点_" + rt.Value.NodeAtt.Items[0].Text;
                    item.Tag = rt.Value.NodeAtt;
                    item.Click += It_Del;

                    contextMenuStrip1.Items.Add(item);

                    item = new ToolStripMenuItem();
                    item.Text = "内容框属性_" + rt.Value.Text;
                    // Unlike the other entries, this Tag holds the content box itself, not its
                    // node.
                    item.Tag = rt.Value;
                    item.Click += It_item;

                    contextMenuStrip1.Items.Add(item);

                    item = new ToolStripMenuItem();
                    item.Text = "节点属性_" + rt.Value.NodeAtt.Items[0].Text;
                    item.Tag = rt.Value.NodeAtt;
                    item.Click += Node_Click;

                    contextMenuStrip1.Items.Add(item);
                }
            }
        }

        private void It_Del(object sender, EventArgs e)
        {
            var att = ((sender as ToolStripMenuItem).Tag) as NodeAtt;
            var confirmResult = MessageBox.Show("确实要删除[" + att.Items[0].Text + "]节点吗？",
                  "删除节点",
                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (confirmResult != DialogResult.Yes) return;
           // SourceControl is the panel that showed the menu, cast to the concrete TreePanel to
           // reach TreeAtt and UpSet.
           var mainPanel = contextMenuStrip1.SourceControl as TreePanel;
            
            att.Remove();
           // The node attributes are updated before UpSet so the panel redraws the tree without
           // the removed node.
           mainPanel.TreeAtt.UpdataNodeAtt();
            mainPanel.UpSet();
        }

        private void Node_Click(object sender, EventArgs e)
        {
            var mainPanel = contextMenuStrip1.SourceControl as IShixituPanel;
            var att = ((sender as ToolStripMenuItem).Tag) as NodeAtt;
            NodeSetupForm nodeform = new NodeSetupForm();

            nodeform.Shixitu = Shixitu;
            nodeform.TreePanel = mainPanel;
            nodeform.NodeAtt = att;
            nodeform.ShowDialog();
        }

        private void It_display(object sender, EventArgs e)
        {
            var mainPanel = contextMenuStrip1.SourceControl as TreePanel;
            var att = ((sender as ToolStripMenuItem).Tag) as NodeAtt;
            // Toggles the node's Display flag, so each choice flips it; the next menu label then
            // shows the opposite action.
            att.Display = !att.Display;
            mainPanel.TreeAtt.UpdataNodeAtt();
            mainPanel.UpSet();
        }

        private void It_item(object sender, EventArgs e)
        {
            var att = ((sender as ToolStripMenuItem).Tag)  as ItemAtt;
            ItemSetupForm form = new ItemSetupForm();
            form.ItemAtt = att;
            form.NodeAtt = att.NodeAtt;
            form.Shixitu = Shixitu;          
            form.TreePanel = TreePanel;
            form.ShowDialog();
        }

        private void It_fuben(object sender, EventArgs e)
        {
            var mainPanel = contextMenuStrip1.SourceControl as TreePanel;
            var att = ((sender as ToolStripMenuItem).Tag) as NodeAtt;

            AddFuben fuben = new AddFuben();
            fuben.Node = att;
            if (fuben.ShowDialog() != DialogResult.OK) return;

            // Copies the tree's settings, then clears it so the new tree holds only the copied
            // node.
            var treeAtt = mainPanel.TreeAtt.Copy();           
            treeAtt.Clear();
            treeAtt.Name = fuben.TreeName;
            var newnodeAtt = att.Copy();
            // Detaching the copy makes it the root of the new tree; Display is set to true so its
            // nodes below start shown.
            newnodeAtt.Parent = null;
            newnodeAtt.Display = true;
            treeAtt.BootNodeAtt = newnodeAtt;

            var treeAttsave = new TreeAttSave();
            treeAttsave.TreeAtt = treeAtt;
            treeAttsave.Lianpuid = Lianpuid;
            treeAttsave.Zhupuid = Zhupuid;
            Shixitu.AddTreeAtt(treeAttsave);
            // After saving, the original node takes the Display choice made in the AddFuben
            // dialog.
            att.Display = fuben.Display;

            mainPanel.TreeAtt.UpdataNodeAtt();
            // Assigning the property to itself runs its setter again after the node update.
            mainPanel.TreeAtt = mainPanel.TreeAtt;
        }
    }
}
