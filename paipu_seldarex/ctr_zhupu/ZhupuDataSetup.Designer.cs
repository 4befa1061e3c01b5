namespace paipu_seldarex.ctr_zhupu
{
    partial class ZhupuDataSetup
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.mingzhitextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.shishucomboBox = new System.Windows.Forms.ComboBox();
            this.chazhaobutton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.kaijibasedataGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.congdiyicol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shishudanweicol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.rupudaishucol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.usernameidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.puminglabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.mingzhidataGridView = new System.Windows.Forms.DataGridView();
            this.xiangtongcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.全部与此相同ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kaijibasedataGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mingzhidataGridView)).BeginInit();
            this.xiangtongcontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.mingzhitextBox);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.shishucomboBox);
            this.flowLayoutPanel1.Controls.Add(this.chazhaobutton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 73);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(354, 29);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "查找名字";
            // 
            // mingzhitextBox
            // 
            this.mingzhitextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mingzhitextBox.Location = new System.Drawing.Point(62, 4);
            this.mingzhitextBox.Name = "mingzhitextBox";
            this.mingzhitextBox.Size = new System.Drawing.Size(63, 21);
            this.mingzhitextBox.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(131, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "查找世数";
            // 
            // shishucomboBox
            // 
            this.shishucomboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shishucomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shishucomboBox.FormattingEnabled = true;
            this.shishucomboBox.Location = new System.Drawing.Point(190, 4);
            this.shishucomboBox.Name = "shishucomboBox";
            this.shishucomboBox.Size = new System.Drawing.Size(80, 20);
            this.shishucomboBox.TabIndex = 3;
            // 
            // chazhaobutton
            // 
            this.chazhaobutton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chazhaobutton.Location = new System.Drawing.Point(276, 3);
            this.chazhaobutton.Name = "chazhaobutton";
            this.chazhaobutton.Size = new System.Drawing.Size(75, 23);
            this.chazhaobutton.TabIndex = 4;
            this.chazhaobutton.Text = "查找";
            this.chazhaobutton.UseVisualStyleBackColor = true;
            this.chazhaobutton.Click += new System.EventHandler(this.chazhaobutton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.kaijibasedataGridView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(363, 73);
            this.panel2.Name = "panel2";
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 2);
            this.panel2.Size = new System.Drawing.Size(434, 451);
            this.panel2.TabIndex = 4;
            // 
            // kaijibasedataGridView
            // 
            this.kaijibasedataGridView.AllowUserToAddRows = false;
            this.kaijibasedataGridView.AllowUserToDeleteRows = false;
            this.kaijibasedataGridView.AllowUserToOrderColumns = true;
            this.kaijibasedataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.kaijibasedataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.kaijibasedataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kaijibasedataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.congdiyicol,
            this.shishudanweicol,
            this.rupudaishucol,
            this.delColumn,
            this.usernameidColumn});
            this.kaijibasedataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kaijibasedataGridView.EnableHeadersVisualStyles = false;
            this.kaijibasedataGridView.Location = new System.Drawing.Point(0, 0);
            this.kaijibasedataGridView.Name = "kaijibasedataGridView";
            this.kaijibasedataGridView.RowTemplate.Height = 23;
            this.kaijibasedataGridView.Size = new System.Drawing.Size(434, 451);
            this.kaijibasedataGridView.TabIndex = 0;
            this.kaijibasedataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.kaijibasedataGridView_CellEndEdit);
            this.kaijibasedataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kaijibasedataGridView_CellMouseDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "世数";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "名字";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "父亲";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "总人数";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // congdiyicol
            // 
            this.congdiyicol.HeaderText = "重定义世数";
            this.congdiyicol.Name = "congdiyicol";
            // 
            // shishudanweicol
            // 
            this.shishudanweicol.HeaderText = "世数单位";
            this.shishudanweicol.Name = "shishudanweicol";
            this.shishudanweicol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.shishudanweicol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // rupudaishucol
            // 
            this.rupudaishucol.HeaderText = "入谱代数";
            this.rupudaishucol.Name = "rupudaishucol";
            // 
            // delColumn
            // 
            this.delColumn.HeaderText = "移除";
            this.delColumn.Name = "delColumn";
            // 
            // usernameidColumn
            // 
            this.usernameidColumn.HeaderText = "usernameid";
            this.usernameidColumn.Name = "usernameidColumn";
            this.usernameidColumn.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(363, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(197, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "已选中的支系\r\n(每个支系均会被独立生成一个文档)";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "请选择要排版的支系";
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.puminglabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 34);
            this.panel1.TabIndex = 0;
            // 
            // puminglabel
            // 
            this.puminglabel.AutoSize = true;
            this.puminglabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.puminglabel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.puminglabel.Location = new System.Drawing.Point(0, 0);
            this.puminglabel.Name = "puminglabel";
            this.puminglabel.Size = new System.Drawing.Size(212, 27);
            this.puminglabel.TabIndex = 0;
            this.puminglabel.Text = "请在左侧列表选中族谱";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 527);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.mingzhidataGridView);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 108);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(354, 416);
            this.panel3.TabIndex = 6;
            // 
            // mingzhidataGridView
            // 
            this.mingzhidataGridView.AllowUserToAddRows = false;
            this.mingzhidataGridView.AllowUserToDeleteRows = false;
            this.mingzhidataGridView.AllowUserToOrderColumns = true;
            this.mingzhidataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mingzhidataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mingzhidataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mingzhidataGridView.EnableHeadersVisualStyles = false;
            this.mingzhidataGridView.Location = new System.Drawing.Point(0, 0);
            this.mingzhidataGridView.Name = "mingzhidataGridView";
            this.mingzhidataGridView.RowTemplate.Height = 23;
            this.mingzhidataGridView.Size = new System.Drawing.Size(354, 416);
            this.mingzhidataGridView.TabIndex = 0;
            this.mingzhidataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mingzhidataGridView_CellClick);
            this.mingzhidataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mingzhidataGridView_CellContentClick);
            this.mingzhidataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.mingzhidataGridView_RowsAdded);
            // 
            // xiangtongcontextMenuStrip
            // 
            this.xiangtongcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全部与此相同ToolStripMenuItem});
            this.xiangtongcontextMenuStrip.Name = "xiangtongcontextMenuStrip";
            this.xiangtongcontextMenuStrip.Size = new System.Drawing.Size(149, 26);
            // 
            // 全部与此相同ToolStripMenuItem
            // 
            this.全部与此相同ToolStripMenuItem.Name = "全部与此相同ToolStripMenuItem";
            this.全部与此相同ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.全部与此相同ToolStripMenuItem.Text = "全部与此相同";
            this.全部与此相同ToolStripMenuItem.Click += new System.EventHandler(this.全部与此相同ToolStripMenuItem_Click);
            // 
            // ZhupuDataSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ZhupuDataSetup";
            this.Size = new System.Drawing.Size(800, 527);
            this.Load += new System.EventHandler(this.ZhupuDataSetup_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kaijibasedataGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mingzhidataGridView)).EndInit();
            this.xiangtongcontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label puminglabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox mingzhitextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox shishucomboBox;
        private System.Windows.Forms.Button chazhaobutton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView mingzhidataGridView;
        private System.Windows.Forms.DataGridView kaijibasedataGridView;
        private System.Windows.Forms.ContextMenuStrip xiangtongcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 全部与此相同ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn congdiyicol;
        private System.Windows.Forms.DataGridViewComboBoxColumn shishudanweicol;
        private System.Windows.Forms.DataGridViewTextBoxColumn rupudaishucol;
        private System.Windows.Forms.DataGridViewButtonColumn delColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn usernameidColumn;
    }
}
