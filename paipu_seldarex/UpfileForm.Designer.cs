namespace paipu_seldarex
{
    partial class UpfileForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.pdftextBox = new System.Windows.Forms.TextBox();
            this.xuanzebutton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.juanmingtextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pdfsnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.shupaicheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.fengmiannumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.chushihuanumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.mulunumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.zhengwennumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.suoyinnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.zongyemalabel = new System.Windows.Forms.Label();
            this.kaishibutton = new System.Windows.Forms.Button();
            this.jinduprogressBar = new System.Windows.Forms.ProgressBar();
            this.tishilabel = new System.Windows.Forms.Label();
            this.yemapictureBox = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.zhupucomboBox = new System.Windows.Forms.ComboBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pdfsnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fengmiannumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chushihuanumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mulunumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zhengwennumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.suoyinnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yemapictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 12);
            this.label1.Text = "PDF文件：";
            // 
            // pdftextBox
            // 
            this.pdftextBox.Location = new System.Drawing.Point(100, 20);
            this.pdftextBox.Name = "pdftextBox";
            this.pdftextBox.Size = new System.Drawing.Size(420, 21);
            this.pdftextBox.TabIndex = 0;
            // 
            // xuanzebutton
            // 
            this.xuanzebutton.Location = new System.Drawing.Point(530, 18);
            this.xuanzebutton.Name = "xuanzebutton";
            this.xuanzebutton.Size = new System.Drawing.Size(90, 25);
            this.xuanzebutton.TabIndex = 1;
            this.xuanzebutton.Text = "选择…";
            this.xuanzebutton.UseVisualStyleBackColor = true;
            this.xuanzebutton.Click += new System.EventHandler(this.xuanzebutton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 12);
            this.label2.Text = "卷名：";
            // 
            // juanmingtextBox
            // 
            this.juanmingtextBox.Location = new System.Drawing.Point(100, 55);
            this.juanmingtextBox.Name = "juanmingtextBox";
            this.juanmingtextBox.Size = new System.Drawing.Size(200, 21);
            this.juanmingtextBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(320, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 12);
            this.label3.Text = "第几册：";
            // 
            // pdfsnumericUpDown
            // 
            this.pdfsnumericUpDown.Location = new System.Drawing.Point(380, 55);
            this.pdfsnumericUpDown.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.pdfsnumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.pdfsnumericUpDown.Name = "pdfsnumericUpDown";
            this.pdfsnumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.pdfsnumericUpDown.TabIndex = 3;
            this.pdfsnumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // shupaicheckBox
            // 
            this.shupaicheckBox.AutoSize = true;
            this.shupaicheckBox.Location = new System.Drawing.Point(460, 57);
            this.shupaicheckBox.Name = "shupaicheckBox";
            this.shupaicheckBox.Size = new System.Drawing.Size(48, 16);
            this.shupaicheckBox.TabIndex = 4;
            this.shupaicheckBox.Text = "竖排";
            this.shupaicheckBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 12);
            this.label4.Text = "封面页：";
            // 
            // fengmiannumericUpDown
            // 
            this.fengmiannumericUpDown.Location = new System.Drawing.Point(100, 90);
            this.fengmiannumericUpDown.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.fengmiannumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.fengmiannumericUpDown.Name = "fengmiannumericUpDown";
            this.fengmiannumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.fengmiannumericUpDown.TabIndex = 5;
            this.fengmiannumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(180, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 12);
            this.label5.Text = "初始化页：";
            // 
            // chushihuanumericUpDown
            // 
            this.chushihuanumericUpDown.Location = new System.Drawing.Point(250, 90);
            this.chushihuanumericUpDown.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.chushihuanumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.chushihuanumericUpDown.Name = "chushihuanumericUpDown";
            this.chushihuanumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.chushihuanumericUpDown.TabIndex = 6;
            this.chushihuanumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(330, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 12);
            this.label6.Text = "目录页：";
            // 
            // mulunumericUpDown
            // 
            this.mulunumericUpDown.Location = new System.Drawing.Point(390, 90);
            this.mulunumericUpDown.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.mulunumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.mulunumericUpDown.Name = "mulunumericUpDown";
            this.mulunumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.mulunumericUpDown.TabIndex = 7;
            this.mulunumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 12);
            this.label7.Text = "正文页：";
            // 
            // zhengwennumericUpDown
            // 
            this.zhengwennumericUpDown.Location = new System.Drawing.Point(100, 125);
            this.zhengwennumericUpDown.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.zhengwennumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.zhengwennumericUpDown.Name = "zhengwennumericUpDown";
            this.zhengwennumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.zhengwennumericUpDown.TabIndex = 8;
            this.zhengwennumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(180, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 12);
            this.label8.Text = "索引页：";
            // 
            // suoyinnumericUpDown
            // 
            this.suoyinnumericUpDown.Location = new System.Drawing.Point(250, 125);
            this.suoyinnumericUpDown.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.suoyinnumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.suoyinnumericUpDown.Name = "suoyinnumericUpDown";
            this.suoyinnumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.suoyinnumericUpDown.TabIndex = 9;
            this.suoyinnumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // zongyemalabel
            // 
            this.zongyemalabel.AutoSize = true;
            this.zongyemalabel.Location = new System.Drawing.Point(330, 128);
            this.zongyemalabel.Name = "zongyemalabel";
            this.zongyemalabel.Size = new System.Drawing.Size(54, 12);
            this.zongyemalabel.Text = "总页数：";
            // 
            // kaishibutton
            // 
            this.kaishibutton.Location = new System.Drawing.Point(530, 123);
            this.kaishibutton.Name = "kaishibutton";
            this.kaishibutton.Size = new System.Drawing.Size(90, 25);
            this.kaishibutton.TabIndex = 10;
            this.kaishibutton.Text = "开始";
            this.kaishibutton.UseVisualStyleBackColor = true;
            this.kaishibutton.Click += new System.EventHandler(this.kaishibutton_Click);
            // 
            // jinduprogressBar
            // 
            this.jinduprogressBar.Location = new System.Drawing.Point(20, 160);
            this.jinduprogressBar.Name = "jinduprogressBar";
            this.jinduprogressBar.Size = new System.Drawing.Size(600, 20);
            this.jinduprogressBar.TabIndex = 11;
            // 
            // tishilabel
            // 
            this.tishilabel.ForeColor = System.Drawing.Color.Red;
            this.tishilabel.Location = new System.Drawing.Point(20, 188);
            this.tishilabel.Name = "tishilabel";
            this.tishilabel.Size = new System.Drawing.Size(600, 20);
            // 
            // yemapictureBox
            // 
            this.yemapictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.yemapictureBox.Location = new System.Drawing.Point(20, 215);
            this.yemapictureBox.Name = "yemapictureBox";
            this.yemapictureBox.Size = new System.Drawing.Size(600, 250);
            this.yemapictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.yemapictureBox.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(470, 93);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 12);
            this.label9.Text = "族谱：";
            // 
            // zhupucomboBox
            // 
            this.zhupucomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zhupucomboBox.Location = new System.Drawing.Point(515, 90);
            this.zhupucomboBox.Name = "zhupucomboBox";
            this.zhupucomboBox.Size = new System.Drawing.Size(105, 20);
            this.zhupucomboBox.TabIndex = 12;
            // 
            // UpfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.zhupucomboBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.yemapictureBox);
            this.Controls.Add(this.tishilabel);
            this.Controls.Add(this.jinduprogressBar);
            this.Controls.Add(this.kaishibutton);
            this.Controls.Add(this.zongyemalabel);
            this.Controls.Add(this.suoyinnumericUpDown);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.zhengwennumericUpDown);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.mulunumericUpDown);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chushihuanumericUpDown);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.fengmiannumericUpDown);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.shupaicheckBox);
            this.Controls.Add(this.pdfsnumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.juanmingtextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.xuanzebutton);
            this.Controls.Add(this.pdftextBox);
            this.Controls.Add(this.label1);
            this.Name = "UpfileForm";
            this.Text = "开通网谱";
            this.Load += new System.EventHandler(this.UpfileForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pdfsnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fengmiannumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chushihuanumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mulunumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zhengwennumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.suoyinnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yemapictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox pdftextBox;
        private System.Windows.Forms.Button xuanzebutton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox juanmingtextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown pdfsnumericUpDown;
        private System.Windows.Forms.CheckBox shupaicheckBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown fengmiannumericUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown chushihuanumericUpDown;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown mulunumericUpDown;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown zhengwennumericUpDown;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown suoyinnumericUpDown;
        private System.Windows.Forms.Label zongyemalabel;
        private System.Windows.Forms.Button kaishibutton;
        private System.Windows.Forms.ProgressBar jinduprogressBar;
        private System.Windows.Forms.Label tishilabel;
        private System.Windows.Forms.PictureBox yemapictureBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox zhupucomboBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
