namespace paipu_seldarex.ctr_shixitu
{
    partial class NodeHideList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label namelabel;
        private System.Windows.Forms.Label shulianglabel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeveColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShuliangColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FubenColumn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button fanxuanbutton;
        private System.Windows.Forms.Button nofubenbutton;
        private System.Windows.Forms.Button yesfubenbutton;
        private System.Windows.Forms.Button noxuanbutton;
        private System.Windows.Forms.Button allbutton;
        private System.Windows.Forms.Label label1;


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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.namelabel = new System.Windows.Forms.Label();
            this.shulianglabel = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.NodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeveColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShuliangColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FubenColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fanxuanbutton = new System.Windows.Forms.Button();
            this.nofubenbutton = new System.Windows.Forms.Button();
            this.yesfubenbutton = new System.Windows.Forms.Button();
            this.noxuanbutton = new System.Windows.Forms.Button();
            this.allbutton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.namelabel);
            this.flowLayoutPanel1.Controls.Add(this.shulianglabel);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(291, 29);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // namelabel
            // 
            this.namelabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.namelabel.AutoSize = true;
            this.namelabel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.namelabel.Location = new System.Drawing.Point(3, 0);
            this.namelabel.Name = "namelabel";
            this.namelabel.Size = new System.Drawing.Size(58, 21);
            this.namelabel.TabIndex = 0;
            this.namelabel.Text = "树名称";
            // 
            // shulianglabel
            // 
            this.shulianglabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.shulianglabel.AutoSize = true;
            this.shulianglabel.Location = new System.Drawing.Point(67, 9);
            this.shulianglabel.Name = "shulianglabel";
            this.shulianglabel.Size = new System.Drawing.Size(89, 12);
            this.shulianglabel.TabIndex = 1;
            this.shulianglabel.Text = "共有隐藏节点数";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NodeColumn,
            this.LeveColumn,
            this.ShuliangColumn,
            this.FubenColumn});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 29);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(291, 190);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // NodeColumn
            // 
            this.NodeColumn.HeaderText = "节点内容";
            this.NodeColumn.Name = "NodeColumn";
            this.NodeColumn.ReadOnly = true;
            this.NodeColumn.Width = 78;
            // 
            // LeveColumn
            // 
            this.LeveColumn.HeaderText = "代数";
            this.LeveColumn.Name = "LeveColumn";
            this.LeveColumn.ReadOnly = true;
            this.LeveColumn.Width = 54;
            // 
            // ShuliangColumn
            // 
            this.ShuliangColumn.HeaderText = "节点数";
            this.ShuliangColumn.Name = "ShuliangColumn";
            this.ShuliangColumn.ReadOnly = true;
            this.ShuliangColumn.Width = 66;
            // 
            // FubenColumn
            // 
            this.FubenColumn.HeaderText = "副本数";
            this.FubenColumn.Name = "FubenColumn";
            this.FubenColumn.ReadOnly = true;
            this.FubenColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FubenColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FubenColumn.Width = 47;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fanxuanbutton);
            this.panel1.Controls.Add(this.nofubenbutton);
            this.panel1.Controls.Add(this.yesfubenbutton);
            this.panel1.Controls.Add(this.noxuanbutton);
            this.panel1.Controls.Add(this.allbutton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 219);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(291, 35);
            this.panel1.TabIndex = 2;
            // 
            // fanxuanbutton
            // 
            this.fanxuanbutton.Location = new System.Drawing.Point(177, 6);
            this.fanxuanbutton.Name = "fanxuanbutton";
            this.fanxuanbutton.Size = new System.Drawing.Size(50, 23);
            this.fanxuanbutton.TabIndex = 4;
            this.fanxuanbutton.Text = "反选";
            this.fanxuanbutton.UseVisualStyleBackColor = true;
            this.fanxuanbutton.Click += new System.EventHandler(this.fanxuanbutton_Click);
            // 
            // nofubenbutton
            // 
            this.nofubenbutton.Location = new System.Drawing.Point(61, 6);
            this.nofubenbutton.Name = "nofubenbutton";
            this.nofubenbutton.Size = new System.Drawing.Size(50, 23);
            this.nofubenbutton.TabIndex = 3;
            this.nofubenbutton.Text = "无副本";
            this.nofubenbutton.UseVisualStyleBackColor = true;
            this.nofubenbutton.Click += new System.EventHandler(this.nofubenbutton_Click);
            // 
            // yesfubenbutton
            // 
            this.yesfubenbutton.Location = new System.Drawing.Point(3, 6);
            this.yesfubenbutton.Name = "yesfubenbutton";
            this.yesfubenbutton.Size = new System.Drawing.Size(50, 23);
            this.yesfubenbutton.TabIndex = 2;
            this.yesfubenbutton.Text = "有副本";
            this.yesfubenbutton.UseVisualStyleBackColor = true;
            this.yesfubenbutton.Click += new System.EventHandler(this.yesfubenbutton_Click);
            // 
            // noxuanbutton
            // 
            this.noxuanbutton.Location = new System.Drawing.Point(235, 6);
            this.noxuanbutton.Name = "noxuanbutton";
            this.noxuanbutton.Size = new System.Drawing.Size(50, 23);
            this.noxuanbutton.TabIndex = 1;
            this.noxuanbutton.Text = "不选";
            this.noxuanbutton.UseVisualStyleBackColor = true;
            this.noxuanbutton.Click += new System.EventHandler(this.noxuanbutton_Click);
            // 
            // allbutton
            // 
            this.allbutton.Location = new System.Drawing.Point(119, 6);
            this.allbutton.Name = "allbutton";
            this.allbutton.Size = new System.Drawing.Size(50, 23);
            this.allbutton.TabIndex = 0;
            this.allbutton.Text = "全选";
            this.allbutton.UseVisualStyleBackColor = true;
            this.allbutton.Click += new System.EventHandler(this.allbutton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label1.Location = new System.Drawing.Point(162, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "点击可标识";
            // 
            // NodeHideList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "NodeHideList";
            this.Size = new System.Drawing.Size(291, 254);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
