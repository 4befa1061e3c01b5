/*
 * Keeps one wizard form, reused until it is disposed and attached as an MDI child of the main
 * window whenever that window exists. Each wizard button replays a main-menu command. Its Tag
 * holds a slash-separated path of menu texts, which anniu_Click walks one level at a time through
 * the main window's menu strip before clicking the last item.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace paipu_seldarex
{
    /// <summary>
    /// 向导：按顺序列出主要工作，每个按钮执行主窗口中对应的菜单
    /// </summary>
    partial class XiangDao : Form
    {
        public XiangDao()
        {
            InitializeComponent();
        }
        private static XiangDao xiangdao;
        /// <summary>
        /// 唯一的向导窗口（主窗口的子窗口），显示并激活
        /// </summary>
        public static XiangDao Get()
        {
            // A modeless form is disposed when it closes, so a closed wizard is rebuilt rather
            // than shown again.
            if (xiangdao == null || xiangdao.IsDisposed)
            {
                xiangdao = new XiangDao();
            }
            Form main = WinGuanli.MainWin;
            // When the main window is missing or disposed, this step is skipped and the wizard
            // shows as a top-level window.
            if (main != null && !main.IsDisposed && xiangdao.MdiParent != main)
            {
                xiangdao.MdiParent = main;
            }
            xiangdao.Show();
            xiangdao.Activate();
            return xiangdao;
        }

        /// <summary>
        /// 按钮的Tag是菜单文字的路径，以/分隔
        /// </summary>
        private void anniu_Click(object sender, EventArgs e)
        {
            Form main = WinGuanli.MainWin;
            if (main == null || main.IsDisposed || main.MainMenuStrip == null) return;
            ToolStripItemCollection items = main.MainMenuStrip.Items;
            ToolStripMenuItem mi = null;
            // For example, Tag "A/B" finds top-level item A, then B among A's drop-down items. A
            // text not found at any level ends the click without doing anything.
            foreach (string text in ((string)((Control)sender).Tag).Split('/'))
            {
                mi = items.OfType<ToolStripMenuItem>().FirstOrDefault(t => t.Text == text);
                if (mi == null) return;
                items = mi.DropDownItems;
            }
            mi.PerformClick();
        }
    }
}
