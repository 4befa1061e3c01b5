/*
 * Serves as the MDI main window of the genealogy client: menu handlers open child or owned forms,
 * a status label tracks the connection state, and a tray icon stays visible while the window is
 * hidden. On load it subscribes to connection changes and new-contact notifications; each
 * notification starts a background worker that blinks the 在线服务 menu and the tray icon until the
 * pending-contact dictionary is empty or the worker is cancelled. While blinking, clicking that
 * menu opens one conversation window per pending key. Closing either hides the window to the tray
 * or really exits, depending on SetupClass settings. loginwin must be assigned before the window
 * can close, because both exit paths close and dispose it.
 */
using CefSharp;
using CefSharp.WinForms;
using paipu_seldarex.shixitu;
using paipu_seldarex.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Tesseract;
using Microsoft.VisualBasic.FileIO;
using System.Dynamic;

namespace paipu_seldarex
{
    /// <summary>
    /// 13亿网排谱主界面
    /// </summary>
    public class indexParent : System.Windows.Forms.Form
    {
        #region 参数
        /// <summary>
        /// Reassigned from LianxiIndex.GetLianxi on every click that shows the contact window.
        /// </summary>
        private LianxiIndex lianxiwin;
        /// <summary>
        /// Captured in Load before the contact events are subscribed, so it always holds the menu's
        /// colour from before any blinking; it is restored when blinking stops.
        /// </summary>
        Color oldcolor;
        /// <summary>
        /// Tray icon from before any blinking; even blink steps and the worker's exit both put it
        /// back.
        /// </summary>
        Icon oldico;

        private IContainer components;
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem newWindowToolStripMenuItem;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem tileVerticalToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripMenuItem arrangeIconsToolStripMenuItem;
        private ToolTip toolTip;
        private ToolStripStatusLabel onlinetoolStripStatusLabel;
        private ToolStripMenuItem 在线服务ToolStripMenuItem;
        private ToolStripMenuItem 联系排谱技术员ToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Created with cancellation support in InitializeComponent; Rec_OnrecLianxi replaces it
        /// whenever a new notification arrives while it is still running.
        /// </summary>
        private BackgroundWorker reclianxibackgroundWorker;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 显示主窗口ToolStripMenuItem;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private ToolStripMenuItem 世系图ToolStripMenuItem;
        private ToolStripMenuItem 在线实时世系图ToolStripMenuItem;
        private ToolStripMenuItem 导入本地数据ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 打开本地世系图ToolStripMenuItem;
        private ToolStripMenuItem 世系图设计ToolStripMenuItem;
        public ToolStrip toolStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem 新建族谱ToolStripMenuItem;
        private ToolStripMenuItem 生成WordToolStripMenuItem;
        private ToolStripMenuItem 使用在线数据ToolStripMenuItem;
        private ToolStripMenuItem 使用本地数据ToolStripMenuItem;
        private ToolStripMenuItem 开通网谱ToolStripMenuItem;

        #region Properties
        /// <summary>
        /// 登陆窗口
        /// </summary>
        public Form loginwin { get; set; }
        #endregion



        #endregion

        #region 构造

        /// <summary>
        /// 构造函数初始化控件
        /// </summary>
        public indexParent()
        {
            // Wires every handler below, including Load, FormClosing and FormClosed; none of them
            // run without this call.
            InitializeComponent();
        }
        #endregion

        #region 控件事件
        #region 菜单相关
        /// <summary>
        /// Bound to both 新建窗口 and 生成Word → 在线数据; each click creates a new ZhupuCreate child rather
        /// than reusing one.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            ZhupuCreate childForm = new ZhupuCreate
            {
                MdiParent = this

            };
            childForm.Show();
        }
        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*"
            };
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = openFileDialog.FileName;
            }
        }
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }
        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array snapshot, so closing a child during the loop does not
            // disturb the enumeration.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }
        #endregion

        /// <summary>
        /// Reached only when FormClosing did not cancel; loginwin must be non-null here.
        /// </summary>
        private void indexParent_FormClosed(object sender, FormClosedEventArgs e)
        {
            loginwin.Close();
            loginwin.Dispose();
        }
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TiliSetupForm tlsu = new TiliSetupForm
            {
                MdiParent = this,
                Text = "体例设计",
            };
            tlsu.Show();
        }
        private void indexParent_Load(object sender, EventArgs e)
        {
            WinGuanli.OnLoand(this);
            ConSer cs = ConSer.conser;
            // Shows the state at load time; later changes arrive through cs_Online, which uses the
            // same text mapping.
            onlinetoolStripStatusLabel.Text = cs.Inline ? "在线" : "网络已断开，正在连接……";
            cs.Online += new ConSer.oncon(cs_Online);
            // Both values are captured before the contact events are hooked below, so a
            // notification cannot start a blink before the originals are saved.
            oldcolor = 在线服务ToolStripMenuItem.BackColor;
            oldico = notifyIcon1.Icon;

            var xiangdao = XiangDao.Get();
            xiangdao.MdiParent = this;
            RecLianxibase rec = RecLianxibase.recLianxibase;
            rec.OnrecLianxi += new Utility.RecLianxibase.recLianxi(Rec_OnrecLianxi);
            rec.OnyueDuWanbi += new RecLianxibase.yueDuWanbi(Rec_OnyueDuWanbi);
            WcfService_seldarex_i.RegControl.Reg();
        }

        /// <summary>
        /// Restores only the menu colour; the tray icon and any running worker are left as they
        /// are.
        /// </summary>
        private void Rec_OnyueDuWanbi()
        {
            在线服务ToolStripMenuItem.BackColor = oldcolor;
        }

        private void Rec_OnrecLianxi(Dictionary<string, List<WcfService_seldarex_i.LianxiBase>> DicWeiduLianxiBase)
        {
            #region 有新联系
            // RunWorkerAsync on a busy worker throws, so a running blink worker is cancelled and a
            // fresh one takes its place. The old worker sees CancellationPending on its next pass,
            // at most about 500 ms later, and then restores the colour and icon and detaches its
            // click handler.
            if (reclianxibackgroundWorker.IsBusy)
            {
                reclianxibackgroundWorker.CancelAsync();
                reclianxibackgroundWorker.Dispose();
                reclianxibackgroundWorker = new BackgroundWorker();
                reclianxibackgroundWorker.WorkerSupportsCancellation = true;
                // The replacement has to repeat the setup from InitializeComponent; without
                // WorkerSupportsCancellation a later CancelAsync on it would throw.
                reclianxibackgroundWorker.DoWork += new DoWorkEventHandler(reclianxibackgroundWorker_DoWork);
            }
            reclianxibackgroundWorker.RunWorkerAsync(DicWeiduLianxiBase);
            #endregion
        }

        private void cs_Online(bool online)
        {
            onlinetoolStripStatusLabel.Text = online ? "在线" : "网络已断开，正在连接……";
        }

        private void shengchengtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is shared with the 世系图 handler, so the filter is reset here. Multiselect
            // may still be true from that handler, and FileName then gives the first selected
            // file.
            openFileDialog1.Filter = "数据包文件|*.mdb;*.accdb";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                // A cancelled dialog opens no PaipuWin.
                return;
            }
            string accpath = openFileDialog1.FileName;
            PaipuWin fm = new PaipuWin
            {
                MdiParent = this,
                Accpath = accpath,
            };
            fm.Show();

        }
        private void 开通网谱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpfileForm uf = new UpfileForm
            {
                MdiParent = this,
            };
            uf.Show();
        }

        private void 联系排谱技术员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lianxiwin = LianxiIndex.GetLianxi;


            lianxiwin.Show();
        }
        /// <summary>
        /// Runs on a thread-pool thread. Every control change goes through Invoke, which blocks
        /// until the UI thread has run the delegate. Count is re-read on each pass, so the loop
        /// ends once the dictionary it was given becomes empty.
        /// </summary>
        private void reclianxibackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, List<WcfService_seldarex_i.LianxiBase>> DicWeiduLianxiBase = e.Argument as Dictionary<string, List<WcfService_seldarex_i.LianxiBase>>;
            // 菜单和托盘图标只在窗口的线程上改
            Invoke((MethodInvoker)delegate
            {
                // The click handler is attached for each run and detached at exit, so the menu
                // opens conversations only while it blinks. Removing it with a new delegate works
                // because delegates compare equal by target and method.
                在线服务ToolStripMenuItem.Click += new EventHandler(在线服务ToolStripMenuItem_Click);
                在线服务ToolStripMenuItem.Tag = DicWeiduLianxiBase;
            });
            int jishu = 0;//计数
            // Loaded once, outside the loop, rather than on every toggle.
            var newico = Properties.Resources.logohuishe;
            while (true)
            {
                // Both exit paths share this cleanup, which puts the menu and tray back to their
                // saved state.
                if (DicWeiduLianxiBase.Count == 0 || ((BackgroundWorker)sender).CancellationPending)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        在线服务ToolStripMenuItem.Click -= new EventHandler(在线服务ToolStripMenuItem_Click);
                        在线服务ToolStripMenuItem.BackColor = oldcolor;
                        notifyIcon1.Icon = oldico;
                    });
                    break;
                }
                Invoke((MethodInvoker)delegate
                {
                    // Parity picks the frame: jishu 0 gives red with the old icon, 1 gives green
                    // with logohuishe, 2 gives red again. At 500 ms per step, one full cycle takes
                    // a second.
                    if (jishu % 2 == 0)
                    {
                        在线服务ToolStripMenuItem.BackColor = Color.Red;
                        notifyIcon1.Icon = oldico;
                    }
                    else
                    {
                        在线服务ToolStripMenuItem.BackColor = Color.Green;
                        notifyIcon1.Icon = newico;
                    }
                });
                jishu++;
                // Sleeps the worker thread, not the UI thread, so the window stays responsive
                // between toggles.
                System.Threading.Thread.Sleep(500);
            }
        }

        private void 在线服务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lianxiwin = LianxiIndex.GetLianxi;
            lianxiwin.Show();
            // Iterates the dictionary held by RecLianxibase, not the copy stored in the menu's
            // Tag, and gives each key's list to that key's conversation window.
            Dictionary<string, List<WcfService_seldarex_i.LianxiBase>> DicWeiduLianxiBase = RecLianxibase.recLianxibase.DicWeiduLianxiBase;

            foreach (KeyValuePair<string, List<WcfService_seldarex_i.LianxiBase>> kvp in DicWeiduLianxiBase)
            {

                LianxiDuihuaGuanli.DduihuaGuanli.OpenWin(kvp.Key).LianxiBaseList = kvp.Value;
            }
        }

        private void indexParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetupClass suc = SetupClass.GetSetup;
            // With the prompt enabled, OK re-reads the settings so choices made in the dialog
            // apply below; any other result cancels the close.
            if (suc.CloseTishi)
            {
                CloseTishi ct = new CloseTishi();
                var r = ct.ShowDialog();
                if (r == DialogResult.OK)
                {
                    suc = SetupClass.GetSetup;
                }
                else
                {
                    e.Cancel = true;
                }
            }



            // Even a confirmed close only hides the window to the tray unless Isclose is set; the
            // tray icon or its 显示主窗口 item brings it back.
            if (!suc.Isclose)//如果不关闭
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        private void 显示主窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            // Show alone may leave the window behind others; Activate brings it to the front.
            Activate();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Disposing the icon first removes it from the notification area before the message
            // loop ends.
            notifyIcon1.Dispose();
            Application.ExitThread();
            loginwin.Close();
            loginwin.Dispose();
        }
        #endregion

        private void openwebtoolStripButton_Click(object sender, EventArgs e)
        {
            IndexBrowser indexwin = new IndexBrowser();
            indexwin.MdiParent = this;
            indexwin.Show();
        }

        private void 导入本地数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened as an owned form, not as an MDI child.
            shixitu.ShixituBendiDaoru sbd = new shixitu.ShixituBendiDaoru();
            sbd.Show(this);
        }

        private void 世系图设计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShixituYuanshu she = new ShixituYuanshu
            {
                MdiParent = this
            };
            she.Show();
        }

        private void 在线实时世系图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No Show call is made here; the instance from Get() is only re-parented into this
            // window.
            paipu_seldarex.shixitu.ShixituIndexGuanli.Get().MdiParent = this;
        }

        private void 打开本地世系图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "13亿网世系图文件|*.yis";
            // Each selected .yis file gets its own ShixituIndex child. Multiselect stays set
            // afterwards for the other handler that uses this dialog.
            openFileDialog1.Multiselect = true;
            // A cancelled dialog opens nothing.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            foreach (var file in openFileDialog1.FileNames)
            {
                paipu_seldarex.shixitu.ShixituIndex six = new paipu_seldarex.shixitu.ShixituIndex
                {
                    MdiParent = this,
                };
                six.Show();
                // The file is opened only after the child has been shown.
                six.Open(file);
            }

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var xiangdao = XiangDao.Get();
            // Repeats the wizard step from Load, re-parenting the form returned by XiangDao.Get().
            xiangdao.MdiParent = this;
        }

        private void 新建族谱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = "http://www.zupu-portal.example/Xiupu/Myzhupu.aspx";
            LoginWeb.GoUrl(url);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, tray icon and context menu, so disposing it also
            // removes the tray icon.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// windowsMenu is set as MdiWindowListItem, so open child windows are listed under 窗口
        /// automatically. Clicking the tray icon and its 显示主窗口 item both route to the same handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(indexParent));
            this.menuStrip = new MenuStrip();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.fileMenu = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.世系图ToolStripMenuItem = new ToolStripMenuItem();
            this.在线实时世系图ToolStripMenuItem = new ToolStripMenuItem();
            this.导入本地数据ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.打开本地世系图ToolStripMenuItem = new ToolStripMenuItem();
            this.editMenu = new ToolStripMenuItem();
            this.undoToolStripMenuItem = new ToolStripMenuItem();
            this.世系图设计ToolStripMenuItem = new ToolStripMenuItem();
            this.windowsMenu = new ToolStripMenuItem();
            this.newWindowToolStripMenuItem = new ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new ToolStripMenuItem();
            this.arrangeIconsToolStripMenuItem = new ToolStripMenuItem();
            this.在线服务ToolStripMenuItem = new ToolStripMenuItem();
            this.联系排谱技术员ToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.onlinetoolStripStatusLabel = new ToolStripStatusLabel();
            this.toolTip = new ToolTip(this.components);
            this.openFileDialog1 = new OpenFileDialog();
            this.reclianxibackgroundWorker = new BackgroundWorker();
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.显示主窗口ToolStripMenuItem = new ToolStripMenuItem();
            this.退出ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.新建族谱ToolStripMenuItem = new ToolStripMenuItem();
            this.生成WordToolStripMenuItem = new ToolStripMenuItem();
            this.使用在线数据ToolStripMenuItem = new ToolStripMenuItem();
            this.使用本地数据ToolStripMenuItem = new ToolStripMenuItem();
            this.开通网谱ToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.fileMenu,
            this.世系图ToolStripMenuItem,
            this.editMenu,
            this.windowsMenu,
            this.在线服务ToolStripMenuItem});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(784, 25);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(44, 21);
            this.toolStripMenuItem1.Text = "向导";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.新建族谱ToolStripMenuItem,
            this.生成WordToolStripMenuItem,
            this.toolStripSeparator3,
            this.开通网谱ToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            this.fileMenu.ImageTransparentColor = SystemColors.ActiveBorder;
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new Size(58, 21);
            this.fileMenu.Text = "族谱(&F)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(177, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(177, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(180, 22);
            this.exitToolStripMenuItem.Text = "退出(&X)";
            this.exitToolStripMenuItem.Click += new EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // 世系图ToolStripMenuItem
            // 
            this.世系图ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.在线实时世系图ToolStripMenuItem,
            this.导入本地数据ToolStripMenuItem,
            this.toolStripSeparator1,
            this.打开本地世系图ToolStripMenuItem});
            this.世系图ToolStripMenuItem.Name = "世系图ToolStripMenuItem";
            this.世系图ToolStripMenuItem.Size = new Size(56, 21);
            this.世系图ToolStripMenuItem.Text = "世系图";
            // 
            // 在线实时世系图ToolStripMenuItem
            // 
            this.在线实时世系图ToolStripMenuItem.Name = "在线实时世系图ToolStripMenuItem";
            this.在线实时世系图ToolStripMenuItem.Size = new Size(180, 22);
            this.在线实时世系图ToolStripMenuItem.Text = "在线数据";
            this.在线实时世系图ToolStripMenuItem.Click += new EventHandler(this.在线实时世系图ToolStripMenuItem_Click);
            // 
            // 导入本地数据ToolStripMenuItem
            // 
            this.导入本地数据ToolStripMenuItem.Name = "导入本地数据ToolStripMenuItem";
            this.导入本地数据ToolStripMenuItem.Size = new Size(180, 22);
            this.导入本地数据ToolStripMenuItem.Text = "本地数据";
            this.导入本地数据ToolStripMenuItem.Click += new EventHandler(this.导入本地数据ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(169, 6);
            // 
            // 打开本地世系图ToolStripMenuItem
            // 
            this.打开本地世系图ToolStripMenuItem.Name = "打开本地世系图ToolStripMenuItem";
            this.打开本地世系图ToolStripMenuItem.Size = new Size(172, 22);
            this.打开本地世系图ToolStripMenuItem.Text = "打开本地世系图";
            this.打开本地世系图ToolStripMenuItem.Click += new EventHandler(this.打开本地世系图ToolStripMenuItem_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.世系图设计ToolStripMenuItem});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new Size(59, 21);
            this.editMenu.Text = "模板(&E)";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.undoToolStripMenuItem.Image = ((Image)(resources.GetObject("undoToolStripMenuItem.Image")));
            this.undoToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new Size(233, 22);
            this.undoToolStripMenuItem.Text = "族谱体例模板设计(&U)";
            this.undoToolStripMenuItem.Click += new EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // 世系图设计ToolStripMenuItem
            // 
            this.世系图设计ToolStripMenuItem.Name = "世系图设计ToolStripMenuItem";
            this.世系图设计ToolStripMenuItem.Size = new Size(233, 22);
            this.世系图设计ToolStripMenuItem.Text = "世系图模板设计";
            this.世系图设计ToolStripMenuItem.Click += new EventHandler(this.世系图设计ToolStripMenuItem_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.newWindowToolStripMenuItem,
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.arrangeIconsToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new Size(64, 21);
            this.windowsMenu.Text = "窗口(&W)";
            // 
            // newWindowToolStripMenuItem
            // 
            this.newWindowToolStripMenuItem.Name = "newWindowToolStripMenuItem";
            this.newWindowToolStripMenuItem.Size = new Size(142, 22);
            this.newWindowToolStripMenuItem.Text = "新建窗口(&N)";
            this.newWindowToolStripMenuItem.Click += new EventHandler(this.ShowNewForm);
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new Size(142, 22);
            this.cascadeToolStripMenuItem.Text = "层叠(&C)";
            this.cascadeToolStripMenuItem.Click += new EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Size = new Size(142, 22);
            this.tileVerticalToolStripMenuItem.Text = "垂直平铺(&V)";
            this.tileVerticalToolStripMenuItem.Click += new EventHandler(this.TileVerticalToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Size = new Size(142, 22);
            this.tileHorizontalToolStripMenuItem.Text = "水平平铺(&H)";
            this.tileHorizontalToolStripMenuItem.Click += new EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new Size(142, 22);
            this.closeAllToolStripMenuItem.Text = "全部关闭(&L)";
            this.closeAllToolStripMenuItem.Click += new EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // arrangeIconsToolStripMenuItem
            // 
            this.arrangeIconsToolStripMenuItem.Name = "arrangeIconsToolStripMenuItem";
            this.arrangeIconsToolStripMenuItem.Size = new Size(142, 22);
            this.arrangeIconsToolStripMenuItem.Text = "排列图标(&A)";
            this.arrangeIconsToolStripMenuItem.Click += new EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
            // 
            // 在线服务ToolStripMenuItem
            // 
            this.在线服务ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.联系排谱技术员ToolStripMenuItem});
            this.在线服务ToolStripMenuItem.Name = "在线服务ToolStripMenuItem";
            this.在线服务ToolStripMenuItem.Size = new Size(68, 21);
            this.在线服务ToolStripMenuItem.Text = "在线服务";
            // 
            // 联系排谱技术员ToolStripMenuItem
            // 
            this.联系排谱技术员ToolStripMenuItem.Name = "联系排谱技术员ToolStripMenuItem";
            this.联系排谱技术员ToolStripMenuItem.Size = new Size(174, 22);
            this.联系排谱技术员ToolStripMenuItem.Text = "联系13亿网服务点";
            this.联系排谱技术员ToolStripMenuItem.Click += new EventHandler(this.联系排谱技术员ToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel,
            this.onlinetoolStripStatusLabel});
            this.statusStrip.Location = new Point(0, 390);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(784, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new Size(32, 17);
            this.toolStripStatusLabel.Text = "状态";
            // 
            // onlinetoolStripStatusLabel
            // 
            this.onlinetoolStripStatusLabel.Name = "onlinetoolStripStatusLabel";
            this.onlinetoolStripStatusLabel.Size = new Size(32, 17);
            this.onlinetoolStripStatusLabel.Text = "在线";
            // 
            // reclianxibackgroundWorker
            // 
            this.reclianxibackgroundWorker.WorkerSupportsCancellation = true;
            this.reclianxibackgroundWorker.DoWork += new DoWorkEventHandler(this.reclianxibackgroundWorker_DoWork);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "13亿网族谱管理系统";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new EventHandler(this.显示主窗口ToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.显示主窗口ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(137, 48);
            // 
            // 显示主窗口ToolStripMenuItem
            // 
            this.显示主窗口ToolStripMenuItem.Name = "显示主窗口ToolStripMenuItem";
            this.显示主窗口ToolStripMenuItem.Size = new Size(136, 22);
            this.显示主窗口ToolStripMenuItem.Text = "显示主窗口";
            this.显示主窗口ToolStripMenuItem.Click += new EventHandler(this.显示主窗口ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new Size(136, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(784, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // 新建族谱ToolStripMenuItem
            // 
            this.新建族谱ToolStripMenuItem.Name = "新建族谱ToolStripMenuItem";
            this.新建族谱ToolStripMenuItem.Size = new Size(180, 22);
            this.新建族谱ToolStripMenuItem.Text = "建立族谱";
            this.新建族谱ToolStripMenuItem.Click += new EventHandler(this.新建族谱ToolStripMenuItem_Click);
            // 
            // 生成WordToolStripMenuItem
            // 
            this.生成WordToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.使用在线数据ToolStripMenuItem,
            this.使用本地数据ToolStripMenuItem});
            this.生成WordToolStripMenuItem.Name = "生成WordToolStripMenuItem";
            this.生成WordToolStripMenuItem.Size = new Size(180, 22);
            this.生成WordToolStripMenuItem.Text = "生成Word";
            // 
            // 使用在线数据ToolStripMenuItem
            // 
            this.使用在线数据ToolStripMenuItem.Name = "使用在线数据ToolStripMenuItem";
            this.使用在线数据ToolStripMenuItem.Size = new Size(180, 22);
            this.使用在线数据ToolStripMenuItem.Text = "在线数据";
            this.使用在线数据ToolStripMenuItem.Click += new EventHandler(this.ShowNewForm);
            // 
            // 使用本地数据ToolStripMenuItem
            // 
            this.使用本地数据ToolStripMenuItem.Name = "使用本地数据ToolStripMenuItem";
            this.使用本地数据ToolStripMenuItem.Size = new Size(180, 22);
            this.使用本地数据ToolStripMenuItem.Text = "本地数据";
            this.使用本地数据ToolStripMenuItem.Click += new EventHandler(this.shengchengtoolStripMenuItem_Click);
            // 
            // 开通网谱ToolStripMenuItem
            // 
            this.开通网谱ToolStripMenuItem.Name = "开通网谱ToolStripMenuItem";
            this.开通网谱ToolStripMenuItem.Size = new Size(180, 22);
            this.开通网谱ToolStripMenuItem.Text = "开通网谱";
            this.开通网谱ToolStripMenuItem.Click += new EventHandler(this.开通网谱ToolStripMenuItem_Click);
            // 
            // indexParent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 412);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "indexParent";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "13亿网族谱管理系统";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.indexParent_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.indexParent_FormClosed);
            this.Load += new EventHandler(this.indexParent_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
