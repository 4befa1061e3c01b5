namespace paipu_seldarex
{
    partial class ZhupuCreate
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.zhupucomboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.zhupuidtextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lianpuidtextBox = new System.Windows.Forms.TextBox();
            this.dakaibutton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tilicomboBox = new System.Windows.Forms.ComboBox();
            this.paipubutton = new System.Windows.Forms.Button();
            this.excelbutton = new System.Windows.Forms.Button();
            this.zhupuDataSetup1 = new paipu_seldarex.ctr_zhupu.ZhupuDataSetup();
            this.tishilabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.zhupucomboBox);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.zhupuidtextBox);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.lianpuidtextBox);
            this.flowLayoutPanel1.Controls.Add(this.dakaibutton);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.tilicomboBox);
            this.flowLayoutPanel1.Controls.Add(this.paipubutton);
            this.flowLayoutPanel1.Controls.Add(this.excelbutton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(820, 29);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.label1.Name = "label1";
            this.label1.Text = "族谱";
            // 
            // zhupucomboBox
            // 
            this.zhupucomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zhupucomboBox.Name = "zhupucomboBox";
            this.zhupucomboBox.Size = new System.Drawing.Size(140, 20);
            this.zhupucomboBox.TabIndex = 1;
            this.zhupucomboBox.SelectionChangeCommitted += new System.EventHandler(this.zhupucomboBox_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.label2.Name = "label2";
            this.label2.Text = "谱ID";
            // 
            // zhupuidtextBox
            // 
            this.zhupuidtextBox.Name = "zhupuidtextBox";
            this.zhupuidtextBox.Size = new System.Drawing.Size(45, 21);
            this.zhupuidtextBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.label3.Name = "label3";
            this.label3.Text = "联谱ID";
            // 
            // lianpuidtextBox
            // 
            this.lianpuidtextBox.Name = "lianpuidtextBox";
            this.lianpuidtextBox.Size = new System.Drawing.Size(45, 21);
            this.lianpuidtextBox.TabIndex = 3;
            // 
            // dakaibutton
            // 
            this.dakaibutton.Name = "dakaibutton";
            this.dakaibutton.Size = new System.Drawing.Size(50, 23);
            this.dakaibutton.TabIndex = 4;
            this.dakaibutton.Text = "打开";
            this.dakaibutton.Click += new System.EventHandler(this.dakaibutton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Margin = new System.Windows.Forms.Padding(13, 8, 0, 0);
            this.label4.Name = "label4";
            this.label4.Text = "体例模板";
            // 
            // tilicomboBox
            // 
            this.tilicomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tilicomboBox.Name = "tilicomboBox";
            this.tilicomboBox.Size = new System.Drawing.Size(120, 20);
            this.tilicomboBox.TabIndex = 5;
            // 
            // paipubutton
            // 
            this.paipubutton.Name = "paipubutton";
            this.paipubutton.Size = new System.Drawing.Size(75, 23);
            this.paipubutton.TabIndex = 6;
            this.paipubutton.Text = "开始排谱";
            this.paipubutton.Click += new System.EventHandler(this.paipubutton_Click);
            // 
            // excelbutton
            // 
            this.excelbutton.Name = "excelbutton";
            this.excelbutton.Size = new System.Drawing.Size(75, 23);
            this.excelbutton.TabIndex = 7;
            this.excelbutton.Text = "导出Excel";
            this.excelbutton.Click += new System.EventHandler(this.excelbutton_Click);
            // 
            // zhupuDataSetup1
            // 
            this.zhupuDataSetup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zhupuDataSetup1.Location = new System.Drawing.Point(0, 29);
            this.zhupuDataSetup1.Name = "zhupuDataSetup1";
            this.zhupuDataSetup1.Size = new System.Drawing.Size(820, 527);
            this.zhupuDataSetup1.TabIndex = 8;
            // 
            // tishilabel
            // 
            this.tishilabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tishilabel.ForeColor = System.Drawing.Color.Blue;
            this.tishilabel.Location = new System.Drawing.Point(0, 556);
            this.tishilabel.Name = "tishilabel";
            this.tishilabel.Size = new System.Drawing.Size(820, 24);
            this.tishilabel.TabIndex = 9;
            this.tishilabel.Text = "选中开基祖并选择体例模板后，点击开始排谱";
            this.tishilabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ZhupuCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 580);
            this.Controls.Add(this.zhupuDataSetup1);
            this.Controls.Add(this.tishilabel);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ZhupuCreate";
            this.Text = "在线数据排谱";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZhupuCreate_FormClosed);
            this.Load += new System.EventHandler(this.ZhupuCreate_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox zhupucomboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox zhupuidtextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox lianpuidtextBox;
        private System.Windows.Forms.Button dakaibutton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox tilicomboBox;
        private System.Windows.Forms.Button paipubutton;
        private System.Windows.Forms.Button excelbutton;
        private paipu_seldarex.ctr_zhupu.ZhupuDataSetup zhupuDataSetup1;
        private System.Windows.Forms.Label tishilabel;
    }
}
