namespace paipu_seldarex
{
    partial class LianxiIndex
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lianxirenlistView = new System.Windows.Forms.ListView();
            this.usernamecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.xingmingcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.onlinecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dizhicolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.telcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.shuaxinbutton = new System.Windows.Forms.Button();
            this.tishilabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lianxirenlistView
            // 
            this.lianxirenlistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lianxirenlistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.usernamecolumnHeader,
            this.xingmingcolumnHeader,
            this.onlinecolumnHeader,
            this.dizhicolumnHeader,
            this.telcolumnHeader});
            this.lianxirenlistView.FullRowSelect = true;
            this.lianxirenlistView.HideSelection = false;
            this.lianxirenlistView.Location = new System.Drawing.Point(12, 37);
            this.lianxirenlistView.MultiSelect = false;
            this.lianxirenlistView.Name = "lianxirenlistView";
            this.lianxirenlistView.Size = new System.Drawing.Size(496, 231);
            this.lianxirenlistView.TabIndex = 0;
            this.lianxirenlistView.UseCompatibleStateImageBehavior = false;
            this.lianxirenlistView.View = System.Windows.Forms.View.Details;
            this.lianxirenlistView.DoubleClick += new System.EventHandler(this.lianxirenlistView_DoubleClick);
            // 
            // usernamecolumnHeader
            // 
            this.usernamecolumnHeader.Text = "用户名";
            this.usernamecolumnHeader.Width = 80;
            // 
            // xingmingcolumnHeader
            // 
            this.xingmingcolumnHeader.Text = "姓名";
            this.xingmingcolumnHeader.Width = 100;
            // 
            // onlinecolumnHeader
            // 
            this.onlinecolumnHeader.Text = "状态";
            this.onlinecolumnHeader.Width = 50;
            // 
            // dizhicolumnHeader
            // 
            this.dizhicolumnHeader.Text = "地址";
            this.dizhicolumnHeader.Width = 140;
            // 
            // telcolumnHeader
            // 
            this.telcolumnHeader.Text = "电话";
            this.telcolumnHeader.Width = 100;
            // 
            // shuaxinbutton
            // 
            this.shuaxinbutton.Location = new System.Drawing.Point(12, 8);
            this.shuaxinbutton.Name = "shuaxinbutton";
            this.shuaxinbutton.Size = new System.Drawing.Size(75, 23);
            this.shuaxinbutton.TabIndex = 1;
            this.shuaxinbutton.Text = "刷新";
            this.shuaxinbutton.UseVisualStyleBackColor = true;
            this.shuaxinbutton.Click += new System.EventHandler(this.shuaxinbutton_Click);
            // 
            // tishilabel
            // 
            this.tishilabel.AutoSize = true;
            this.tishilabel.Location = new System.Drawing.Point(95, 13);
            this.tishilabel.Name = "tishilabel";
            this.tishilabel.Size = new System.Drawing.Size(0, 12);
            this.tishilabel.TabIndex = 2;
            // 
            // LianxiIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 280);
            this.Controls.Add(this.tishilabel);
            this.Controls.Add(this.shuaxinbutton);
            this.Controls.Add(this.lianxirenlistView);
            this.Name = "LianxiIndex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "联系13亿网服务点";
            this.Load += new System.EventHandler(this.LianxiIndex_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lianxirenlistView;
        private System.Windows.Forms.ColumnHeader usernamecolumnHeader;
        private System.Windows.Forms.ColumnHeader xingmingcolumnHeader;
        private System.Windows.Forms.ColumnHeader onlinecolumnHeader;
        private System.Windows.Forms.ColumnHeader dizhicolumnHeader;
        private System.Windows.Forms.ColumnHeader telcolumnHeader;
        private System.Windows.Forms.Button shuaxinbutton;
        private System.Windows.Forms.Label tishilabel;
    }
}
