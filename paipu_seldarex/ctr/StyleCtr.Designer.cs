namespace paipu_seldarex.ctr
{
    partial class StyleCtr
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleCtr));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ziduangroupBox = new System.Windows.Forms.GroupBox();
            this.ziduanflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.axFramerControl1 = new AxDSOFramer.AxFramerControl();
            this.ziduancontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.插入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作为图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作为书签插入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作为交叉引用页码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            this.ziduangroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axFramerControl1)).BeginInit();
            this.ziduancontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ziduangroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(792, 474);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // ziduangroupBox
            // 
            this.ziduangroupBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ziduangroupBox.Controls.Add(this.ziduanflowLayoutPanel);
            this.ziduangroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ziduangroupBox.Location = new System.Drawing.Point(3, 3);
            this.ziduangroupBox.Name = "ziduangroupBox";
            this.ziduangroupBox.Size = new System.Drawing.Size(144, 468);
            this.ziduangroupBox.TabIndex = 1;
            this.ziduangroupBox.TabStop = false;
            this.ziduangroupBox.Text = "可选字段（双击可插入）";
            // 
            // ziduanflowLayoutPanel
            // 
            this.ziduanflowLayoutPanel.AutoScroll = true;
            this.ziduanflowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ziduanflowLayoutPanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ziduanflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ziduanflowLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.ziduanflowLayoutPanel.Name = "ziduanflowLayoutPanel";
            this.ziduanflowLayoutPanel.Size = new System.Drawing.Size(138, 448);
            this.ziduanflowLayoutPanel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.axFramerControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(153, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 468);
            this.panel1.TabIndex = 2;
            // 
            // axFramerControl1
            // 
            this.axFramerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axFramerControl1.Enabled = true;
            this.axFramerControl1.Location = new System.Drawing.Point(0, 0);
            this.axFramerControl1.Name = "axFramerControl1";
            this.axFramerControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFramerControl1.OcxState")));
            this.axFramerControl1.Size = new System.Drawing.Size(636, 468);
            this.axFramerControl1.TabIndex = 0;
            // 
            // ziduancontextMenuStrip
            // 
            this.ziduancontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.插入ToolStripMenuItem,
            this.作为图片ToolStripMenuItem,
            this.高级ToolStripMenuItem,
            this.作为书签插入ToolStripMenuItem,
            this.作为交叉引用页码ToolStripMenuItem});
            this.ziduancontextMenuStrip.Name = "ziduancontextMenuStrip";
            this.ziduancontextMenuStrip.Size = new System.Drawing.Size(181, 136);
            // 
            // 插入ToolStripMenuItem
            // 
            this.插入ToolStripMenuItem.Name = "插入ToolStripMenuItem";
            this.插入ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.插入ToolStripMenuItem.Text = "插入";
            this.插入ToolStripMenuItem.Click += new System.EventHandler(this.插入ToolStripMenuItem_Click);
            // 
            // 作为图片ToolStripMenuItem
            // 
            this.作为图片ToolStripMenuItem.Name = "作为图片ToolStripMenuItem";
            this.作为图片ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.作为图片ToolStripMenuItem.Text = "作为图片插入";
            this.作为图片ToolStripMenuItem.Click += new System.EventHandler(this.作为图片ToolStripMenuItem_Click);
            // 
            // 高级ToolStripMenuItem
            // 
            this.高级ToolStripMenuItem.Name = "高级ToolStripMenuItem";
            this.高级ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.高级ToolStripMenuItem.Text = "高级插入";
            this.高级ToolStripMenuItem.Click += new System.EventHandler(this.高级ToolStripMenuItem_Click);
            // 
            // 作为书签插入ToolStripMenuItem
            // 
            this.作为书签插入ToolStripMenuItem.Name = "作为书签插入ToolStripMenuItem";
            this.作为书签插入ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.作为书签插入ToolStripMenuItem.Text = "作为书签插入";
            this.作为书签插入ToolStripMenuItem.Click += new System.EventHandler(this.作为书签插入ToolStripMenuItem_Click);
            // 
            // 作为交叉引用页码ToolStripMenuItem
            // 
            this.作为交叉引用页码ToolStripMenuItem.Name = "作为交叉引用页码ToolStripMenuItem";
            this.作为交叉引用页码ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.作为交叉引用页码ToolStripMenuItem.Text = "作为交叉引用页码";
            this.作为交叉引用页码ToolStripMenuItem.Click += new System.EventHandler(this.作为交叉引用页码ToolStripMenuItem_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // StyleCtr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StyleCtr";
            this.Size = new System.Drawing.Size(792, 474);
            this.Load += new System.EventHandler(this.StyleCtr_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ziduangroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axFramerControl1)).EndInit();
            this.ziduancontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox ziduangroupBox;
        private System.Windows.Forms.FlowLayoutPanel ziduanflowLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip ziduancontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 插入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 高级ToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripMenuItem 作为图片ToolStripMenuItem;
        private AxDSOFramer.AxFramerControl axFramerControl1;
        private System.Windows.Forms.ToolStripMenuItem 作为书签插入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 作为交叉引用页码ToolStripMenuItem;
    }
}
