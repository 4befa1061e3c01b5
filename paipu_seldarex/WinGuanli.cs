/*
 * Holds one static form reference set by OnLoand; MainWin stays null until that call, and the last
 * call wins.
 */
using System.Windows.Forms;

namespace paipu_seldarex
{
    /// <summary>
    /// 保存主窗口，其他部分在其中打开子窗口
    /// </summary>
    class WinGuanli
    {
        public static Form MainWin { get; private set; }
        public static void OnLoand(Form form)
        {
            MainWin = form;
        }
    }
}
