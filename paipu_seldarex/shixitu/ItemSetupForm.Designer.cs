namespace paipu_seldarex.shixitu
{
    partial class ItemSetupForm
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
            this.texttextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fontbutton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.fontcolorbutton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.bordercolorbutton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.backcolorbutton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.borderwidthnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.widthnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.heightnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nodealigncomboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textshiyingcomboBox = new System.Windows.Forms.ComboBox();
            this.tongmingcheckBox = new System.Windows.Forms.CheckBox();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.borderwidthnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightnumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "文字";
            // 
            // texttextBox
            // 
            this.texttextBox.Location = new System.Drawing.Point(90, 14);
            this.texttextBox.Name = "texttextBox";
            this.texttextBox.TabIndex = 1;
            this.texttextBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "字体";
            // 
            // fontbutton
            // 
            this.fontbutton.Location = new System.Drawing.Point(90, 42);
            this.fontbutton.Name = "fontbutton";
            this.fontbutton.TabIndex = 3;
            this.fontbutton.Size = new System.Drawing.Size(150, 23);
            this.fontbutton.UseVisualStyleBackColor = false;
            this.fontbutton.Click += new System.EventHandler(this.fontbutton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "文字颜色";
            // 
            // fontcolorbutton
            // 
            this.fontcolorbutton.Location = new System.Drawing.Point(90, 70);
            this.fontcolorbutton.Name = "fontcolorbutton";
            this.fontcolorbutton.TabIndex = 5;
            this.fontcolorbutton.Size = new System.Drawing.Size(150, 23);
            this.fontcolorbutton.UseVisualStyleBackColor = false;
            this.fontcolorbutton.Click += new System.EventHandler(this.colorbutton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "边框颜色";
            // 
            // bordercolorbutton
            // 
            this.bordercolorbutton.Location = new System.Drawing.Point(90, 98);
            this.bordercolorbutton.Name = "bordercolorbutton";
            this.bordercolorbutton.TabIndex = 7;
            this.bordercolorbutton.Size = new System.Drawing.Size(150, 23);
            this.bordercolorbutton.UseVisualStyleBackColor = false;
            this.bordercolorbutton.Click += new System.EventHandler(this.colorbutton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 130);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "背景颜色";
            // 
            // backcolorbutton
            // 
            this.backcolorbutton.Location = new System.Drawing.Point(90, 126);
            this.backcolorbutton.Name = "backcolorbutton";
            this.backcolorbutton.TabIndex = 9;
            this.backcolorbutton.Size = new System.Drawing.Size(150, 23);
            this.backcolorbutton.UseVisualStyleBackColor = false;
            this.backcolorbutton.Click += new System.EventHandler(this.colorbutton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 158);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "边框宽";
            // 
            // borderwidthnumericUpDown
            // 
            this.borderwidthnumericUpDown.Location = new System.Drawing.Point(90, 154);
            this.borderwidthnumericUpDown.Name = "borderwidthnumericUpDown";
            this.borderwidthnumericUpDown.TabIndex = 11;
            this.borderwidthnumericUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.borderwidthnumericUpDown.Size = new System.Drawing.Size(80, 21);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 186);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "宽";
            // 
            // widthnumericUpDown
            // 
            this.widthnumericUpDown.Location = new System.Drawing.Point(90, 182);
            this.widthnumericUpDown.Name = "widthnumericUpDown";
            this.widthnumericUpDown.TabIndex = 13;
            this.widthnumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.widthnumericUpDown.Size = new System.Drawing.Size(80, 21);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 214);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "高";
            // 
            // heightnumericUpDown
            // 
            this.heightnumericUpDown.Location = new System.Drawing.Point(90, 210);
            this.heightnumericUpDown.Name = "heightnumericUpDown";
            this.heightnumericUpDown.TabIndex = 15;
            this.heightnumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.heightnumericUpDown.Size = new System.Drawing.Size(80, 21);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 242);
            this.label9.Name = "label9";
            this.label9.TabIndex = 16;
            this.label9.Text = "对齐";
            // 
            // nodealigncomboBox
            // 
            this.nodealigncomboBox.Location = new System.Drawing.Point(90, 238);
            this.nodealigncomboBox.Name = "nodealigncomboBox";
            this.nodealigncomboBox.TabIndex = 17;
            this.nodealigncomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nodealigncomboBox.FormattingEnabled = true;
            this.nodealigncomboBox.Items.AddRange(new object[] {
            "靠左或靠底部",
            "靠右或靠顶部",
            "居中"});
            this.nodealigncomboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 270);
            this.label10.Name = "label10";
            this.label10.TabIndex = 18;
            this.label10.Text = "大小适应";
            // 
            // textshiyingcomboBox
            // 
            this.textshiyingcomboBox.Location = new System.Drawing.Point(90, 266);
            this.textshiyingcomboBox.Name = "textshiyingcomboBox";
            this.textshiyingcomboBox.TabIndex = 19;
            this.textshiyingcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textshiyingcomboBox.FormattingEnabled = true;
            this.textshiyingcomboBox.Items.AddRange(new object[] {
            "固定大小",
            "框适应文字",
            "文字适应框",
            "横向铺满"});
            this.textshiyingcomboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // tongmingcheckBox
            // 
            this.tongmingcheckBox.AutoSize = true;
            this.tongmingcheckBox.Location = new System.Drawing.Point(14, 294);
            this.tongmingcheckBox.Name = "tongmingcheckBox";
            this.tongmingcheckBox.TabIndex = 20;
            this.tongmingcheckBox.Text = "同名内容框都用此样式";
            this.tongmingcheckBox.UseVisualStyleBackColor = true;
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(84, 322);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(75, 23);
            this.okbutton.TabIndex = 21;
            this.okbutton.Text = "确定";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(165, 322);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.cancelbutton.TabIndex = 22;
            this.cancelbutton.Text = "取消";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // ItemSetupForm
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelbutton;
            this.ClientSize = new System.Drawing.Size(256, 358);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.texttextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fontbutton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.fontcolorbutton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bordercolorbutton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.backcolorbutton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.borderwidthnumericUpDown);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.widthnumericUpDown);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.heightnumericUpDown);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.nodealigncomboBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textshiyingcomboBox);
            this.Controls.Add(this.tongmingcheckBox);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemSetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "内容框属性";
            ((System.ComponentModel.ISupportInitialize)(this.borderwidthnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightnumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox texttextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button fontbutton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button fontcolorbutton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bordercolorbutton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button backcolorbutton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown borderwidthnumericUpDown;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown widthnumericUpDown;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown heightnumericUpDown;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox nodealigncomboBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox textshiyingcomboBox;
        private System.Windows.Forms.CheckBox tongmingcheckBox;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
    }
}
