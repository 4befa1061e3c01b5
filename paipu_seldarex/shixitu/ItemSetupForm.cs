/*
 * Edits one content box's style in a modal dialog. Assigning ItemAtt copies its values into the
 * controls. Until OK writes everything back to the item, the font is held in a field and the three
 * colors in the color buttons' back colors. With the same-name box checked, OK also walks the tree
 * from its root node and copies the style to every other item with that name before asking the
 * tree panel to refresh. Cancel discards the edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorneRo;

namespace paipu_seldarex.shixitu
{
    /// <summary>
    /// 内容框属性：文字、字体、颜色、大小、对齐和适应方式，可把样式用于同名的内容框
    /// </summary>
    public partial class ItemSetupForm : Form
    {
        public ItemSetupForm()
        {
            InitializeComponent();
        }

        public ShixituIndex Shixitu { get; set; }
        public IShixituPanel TreePanel { get; set; }
        public NodeAtt NodeAtt { get; set; }

        private ItemAtt itemAtt;
        private Font font;
        public ItemAtt ItemAtt
        {
            get { return itemAtt; }
            // Must be set before the dialog is shown, since OK writes through this reference.
            // NumericUpDown.Value throws if a value lies outside 0 to its maximum, which is 50 for
            // border width and 1000 for width and height.
            set
            {
                itemAtt = value;
                texttextBox.Text = itemAtt.Text;
                font = itemAtt.Font;
                fontbutton.Text = font.Name + " " + font.Size;
                fontcolorbutton.BackColor = itemAtt.FontColor;
                bordercolorbutton.BackColor = itemAtt.BorderColor;
                backcolorbutton.BackColor = itemAtt.BackColor;
                borderwidthnumericUpDown.Value = itemAtt.BorderWidth;
                widthnumericUpDown.Value = itemAtt.Size.Width;
                heightnumericUpDown.Value = itemAtt.Size.Height;
                // The enum value is used as the list index, so enum order must match item order;
                // for example, the third alignment entry maps to value 2.
                nodealigncomboBox.SelectedIndex = (int)itemAtt.NodeAlign;
                textshiyingcomboBox.SelectedIndex = (int)itemAtt.TextShiying;
                Text = "内容框属性_" + itemAtt.Name;
            }
        }

        /// <summary>
        /// Shared by the three color buttons. Each button's back color is both the shown swatch and
        /// the stored choice that OK reads back.
        /// </summary>
        private void colorbutton_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            colorDialog1.Color = b.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                b.BackColor = colorDialog1.Color;
            }
        }

        private void fontbutton_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // Kept in the field rather than the item, so Cancel leaves the item's font
                // unchanged.
                font = fontDialog1.Font;
                fontbutton.Text = font.Name + " " + font.Size;
            }
        }

        /// <summary>
        /// Depth-first walk that adds every item whose name equals the edited item's name. The
        /// edited item itself is excluded by reference, and a node's own items are added before its
        /// children's.
        /// </summary>
        private void Digui(NodeAtt node, List<ItemAtt> list)
        {
            list.AddRange(node.Items.FindAll(i => i.Name == ItemAtt.Name && i != ItemAtt));
            foreach (NodeAtt n in node.Childs)
            {
                Digui(n, list);
            }
        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            ItemAtt.Text = texttextBox.Text;
            ItemAtt.Font = font;
            ItemAtt.FontColor = fontcolorbutton.BackColor;
            ItemAtt.BorderColor = bordercolorbutton.BackColor;
            ItemAtt.BackColor = backcolorbutton.BackColor;
            ItemAtt.BorderWidth = (int)borderwidthnumericUpDown.Value;
            ItemAtt.Size = new Size((int)widthnumericUpDown.Value, (int)heightnumericUpDown.Value);
            ItemAtt.NodeAlign = (NodeAlign)nodealigncomboBox.SelectedIndex;
            ItemAtt.TextShiying = (TextShiying)textshiyingcomboBox.SelectedIndex;
            if (tongmingcheckBox.Checked)
            {
                List<ItemAtt> list = new List<ItemAtt>();
                // Starts at the root, so matches in every branch receive the style.
                Digui(TreePanel.TreeAtt.BootNodeAtt, list);
                foreach (ItemAtt i in list)
                {
                    ItemAtt.CopyTo(i);
                }
            }
            // Runs after the copies, so both calls see every changed item.
            TreePanel.TreeAtt.UpdataNodeAtt();
            TreePanel.UpSet();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelbutton_Click(object sender, EventArgs e)
        {
            // Nothing is written to the item here, so it keeps its values from before the dialog.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
