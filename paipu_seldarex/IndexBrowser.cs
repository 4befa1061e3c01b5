/*
 * Hosts a CefSharp ChromiumWebBrowser that fills the window; it starts blank, and callers navigate
 * through the Browser property.
 */
using System.Windows.Forms;
using CefSharp.WinForms;

namespace paipu_seldarex
{
    /// <summary>
    /// 13亿网网站的浏览器窗口
    /// </summary>
    public partial class IndexBrowser : Form
    {
        public IndexBrowser()
        {
            InitializeComponent();
            Browser = new ChromiumWebBrowser("about:blank")
            {
                Dock = DockStyle.Fill,
            };
            Controls.Add(Browser);
        }

        public ChromiumWebBrowser Browser { get; private set; }
    }
}
