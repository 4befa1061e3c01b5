/*
 * Shows one node's layout attributes, lets the user edit them, and on OK applies the result to
 * that node, to its generation or to every node in the panel's tree, then refreshes the panel. Set
 * TreePanel and NodeAtt before showing the form: the NodeAtt setter fills the controls, and OK
 * reads them back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorneRo;

namespace paipu_seldarex.shixitu
{
    /// <summary>
    /// 节点属性：大小、边框、背景色和三个距离，应用到本节点、同代节点或全部节点后重绘
    /// </summary>
    public partial class NodeSetupForm : Form
    {
        public NodeSetupForm()
        {
            InitializeComponent();
        }

        public ShixituIndex Shixitu { get; set; }
        public IShixituPanel TreePanel { get; set; }

        private NodeAtt nodeAtt;
        public NodeAtt NodeAtt
        {
            get { return nodeAtt; }
            set
            {
                nodeAtt = value;
                // Giving a NumericUpDown a Value outside its Minimum..Maximum throws, so the
                // node's numbers must fit each control's range; a null node throws here as well.
                widthnumericUpDown.Value = nodeAtt.Width;
                heightnumericUpDown.Value = nodeAtt.Height;
                bordersizenumericUpDown.Value = nodeAtt.BorderSize;
                bordercolorbutton.BackColor = nodeAtt.BorderColor;
                backcolorbutton.BackColor = nodeAtt.BackColor;
                julilinenumericUpDown.Value = nodeAtt.JuliLine;
                julichildnumericUpDown.Value = nodeAtt.JuliChild;
                julibrothernumericUpDown.Value = nodeAtt.JuliBrother;
                // If the node has no items, the title keeps its earlier text.
                if (nodeAtt.Items.Count > 0)
                {
                    Text = "节点属性_" + nodeAtt.Items[0].Text;
                }
            }
        }

        private void colorbutton_Click(object sender, EventArgs e)
        {
            // Both color buttons share this handler. The button's BackColor holds the chosen color
            // until OK reads it, and cancelling the dialog leaves that color unchanged.
            Button b = (Button)sender;
            colorDialog1.Color = b.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                b.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// 要应用的节点，含隐藏分支下的节点
        /// </summary>
        private List<NodeAtt> Mubiao()
        {
            List<NodeAtt> list = new List<NodeAtt>();
            if (benjiedianradioButton.Checked)
            {
                list.Add(NodeAtt);
                return list;
            }
            // Any choice other than this node walks the whole tree from its root. For the
            // same-generation choice, only nodes whose Leve equals the edited node's Leve are
            // kept.
            Digui(TreePanel.TreeAtt.BootNodeAtt, list);
            if (tongdairadioButton.Checked)
            {
                list = list.FindAll(n => n.Leve == NodeAtt.Leve);
            }
            return list;
        }

        private void Digui(NodeAtt node, List<NodeAtt> list)
        {
            // The walk is pre-order: a root A with children B and C, where B has a child D, gives
            // A, B, D, C.
            list.Add(node);
            foreach (NodeAtt n in node.Childs)
            {
                Digui(n, list);
            }
        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            NodeAtt bianji = new NodeAtt();
            // The edited set starts from the current node through CopyTo, and then the eight form
            // values overwrite their fields.
            NodeAtt.CopyTo(bianji);
            bianji.Width = (int)widthnumericUpDown.Value;
            bianji.Height = (int)heightnumericUpDown.Value;
            bianji.BorderSize = (int)bordersizenumericUpDown.Value;
            bianji.BorderColor = bordercolorbutton.BackColor;
            bianji.BackColor = backcolorbutton.BackColor;
            bianji.JuliLine = (int)julilinenumericUpDown.Value;
            bianji.JuliChild = (int)julichildnumericUpDown.Value;
            bianji.JuliBrother = (int)julibrothernumericUpDown.Value;
            foreach (NodeAtt n in Mubiao())
            {
                // CopyTo also carries Display; each node keeps its own.
                bool display = n.Display;
                bianji.CopyTo(n);
                n.Display = display;
            }
            // UpdataNodeAtt on the tree runs only after every target has changed, and before the
            // panel's UpSet.
            TreePanel.TreeAtt.UpdataNodeAtt();
            TreePanel.UpSet();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelbutton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
