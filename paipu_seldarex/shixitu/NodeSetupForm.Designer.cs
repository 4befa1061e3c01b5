namespace paipu_seldarex.shixitu
{
    partial class NodeSetupForm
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
            this.widthnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.heightnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.bordersizenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.bordercolorbutton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.backcolorbutton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.julilinenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.julichildnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.julibrothernumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.benjiedianradioButton = new System.Windows.Forms.RadioButton();
            this.tongdairadioButton = new System.Windows.Forms.RadioButton();
            this.quanburadioButton = new System.Windows.Forms.RadioButton();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.widthnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bordersizenumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.julilinenumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.julichildnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.julibrothernumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "宽";
            // 
            // widthnumericUpDown
            // 
            this.widthnumericUpDown.Location = new System.Drawing.Point(110, 14);
            this.widthnumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.widthnumericUpDown.Name = "widthnumericUpDown";
            this.widthnumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.widthnumericUpDown.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "高";
            // 
            // heightnumericUpDown
            // 
            this.heightnumericUpDown.Location = new System.Drawing.Point(110, 42);
            this.heightnumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.heightnumericUpDown.Name = "heightnumericUpDown";
            this.heightnumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.heightnumericUpDown.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "边框宽";
            // 
            // bordersizenumericUpDown
            // 
            this.bordersizenumericUpDown.Location = new System.Drawing.Point(110, 70);
            this.bordersizenumericUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.bordersizenumericUpDown.Name = "bordersizenumericUpDown";
            this.bordersizenumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.bordersizenumericUpDown.TabIndex = 5;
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
            this.bordercolorbutton.Location = new System.Drawing.Point(110, 98);
            this.bordercolorbutton.Name = "bordercolorbutton";
            this.bordercolorbutton.Size = new System.Drawing.Size(80, 23);
            this.bordercolorbutton.TabIndex = 7;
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
            this.backcolorbutton.Location = new System.Drawing.Point(110, 126);
            this.backcolorbutton.Name = "backcolorbutton";
            this.backcolorbutton.Size = new System.Drawing.Size(80, 23);
            this.backcolorbutton.TabIndex = 9;
            this.backcolorbutton.UseVisualStyleBackColor = false;
            this.backcolorbutton.Click += new System.EventHandler(this.colorbutton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 158);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "连线距离";
            // 
            // julilinenumericUpDown
            // 
            this.julilinenumericUpDown.Location = new System.Drawing.Point(110, 154);
            this.julilinenumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.julilinenumericUpDown.Name = "julilinenumericUpDown";
            this.julilinenumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.julilinenumericUpDown.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 186);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "子节点距离";
            // 
            // julichildnumericUpDown
            // 
            this.julichildnumericUpDown.Location = new System.Drawing.Point(110, 182);
            this.julichildnumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.julichildnumericUpDown.Name = "julichildnumericUpDown";
            this.julichildnumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.julichildnumericUpDown.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 214);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "兄弟节点距离";
            // 
            // julibrothernumericUpDown
            // 
            this.julibrothernumericUpDown.Location = new System.Drawing.Point(110, 210);
            this.julibrothernumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.julibrothernumericUpDown.Name = "julibrothernumericUpDown";
            this.julibrothernumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.julibrothernumericUpDown.TabIndex = 15;
            // 
            // benjiedianradioButton
            // 
            this.benjiedianradioButton.AutoSize = true;
            this.benjiedianradioButton.Checked = true;
            this.benjiedianradioButton.Location = new System.Drawing.Point(8, 18);
            this.benjiedianradioButton.Name = "benjiedianradioButton";
            this.benjiedianradioButton.Size = new System.Drawing.Size(66, 16);
            this.benjiedianradioButton.TabIndex = 0;
            this.benjiedianradioButton.TabStop = true;
            this.benjiedianradioButton.Text = "本节点";
            this.benjiedianradioButton.UseVisualStyleBackColor = true;
            // 
            // tongdairadioButton
            // 
            this.tongdairadioButton.AutoSize = true;
            this.tongdairadioButton.Location = new System.Drawing.Point(78, 18);
            this.tongdairadioButton.Name = "tongdairadioButton";
            this.tongdairadioButton.Size = new System.Drawing.Size(66, 16);
            this.tongdairadioButton.TabIndex = 1;
            this.tongdairadioButton.Text = "同代节点";
            this.tongdairadioButton.UseVisualStyleBackColor = true;
            // 
            // quanburadioButton
            // 
            this.quanburadioButton.AutoSize = true;
            this.quanburadioButton.Location = new System.Drawing.Point(148, 18);
            this.quanburadioButton.Name = "quanburadioButton";
            this.quanburadioButton.Size = new System.Drawing.Size(66, 16);
            this.quanburadioButton.TabIndex = 2;
            this.quanburadioButton.Text = "全部节点";
            this.quanburadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.benjiedianradioButton);
            this.groupBox1.Controls.Add(this.tongdairadioButton);
            this.groupBox1.Controls.Add(this.quanburadioButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 238);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 44);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "应用于";
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(78, 292);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(75, 23);
            this.okbutton.TabIndex = 17;
            this.okbutton.Text = "确定";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(159, 292);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.cancelbutton.TabIndex = 18;
            this.cancelbutton.Text = "取消";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // NodeSetupForm
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelbutton;
            this.ClientSize = new System.Drawing.Size(246, 328);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.widthnumericUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.heightnumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bordersizenumericUpDown);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bordercolorbutton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.backcolorbutton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.julilinenumericUpDown);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.julichildnumericUpDown);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.julibrothernumericUpDown);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NodeSetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "节点属性";
            ((System.ComponentModel.ISupportInitialize)(this.widthnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bordersizenumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.julilinenumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.julichildnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.julibrothernumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown widthnumericUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown heightnumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown bordersizenumericUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bordercolorbutton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button backcolorbutton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown julilinenumericUpDown;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown julichildnumericUpDown;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown julibrothernumericUpDown;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton benjiedianradioButton;
        private System.Windows.Forms.RadioButton tongdairadioButton;
        private System.Windows.Forms.RadioButton quanburadioButton;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
