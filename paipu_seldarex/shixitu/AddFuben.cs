/*
 * Dialog that collects a name and a display flag for a copy of a tree branch. Setting Node
 * prefills the name from the node's first item text plus 支. OK refuses a name that is empty after
 * trimming, and otherwise closes with DialogResult.OK; callers then read TreeName and Display.
 */
using System;
using System.Windows.Forms;
using DorneRo;

namespace paipu_seldarex.shixitu
{
    /// <summary>
    /// 创建副本：复制的分支成为新图的名称，及分支在原图中是否仍显示
    /// </summary>
    public partial class AddFuben : Form
    {
        public AddFuben()
        {
            InitializeComponent();
        }

        private NodeAtt node;
        public NodeAtt Node
        {
            get { return node; }
            set
            {
                node = value;
                // A null node, or one without items, leaves the name box unchanged.
                if (node != null && node.Items.Count > 0)
                {
                    nametextBox.Text = node.Items[0].Text + "支";
                }
            }
        }

        public string TreeName
        {
            get { return nametextBox.Text.Trim(); }
        }

        public bool Display
        {
            get { return displaycheckBox.Checked; }
        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            if (TreeName == string.Empty)
            {
                tishilabel.Text = "请输入世系图名称！";
                return;
            }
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
