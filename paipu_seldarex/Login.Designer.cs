namespace paipu_seldarex
{
    partial class Login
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
            this.label2 = new System.Windows.Forms.Label();
            this.usernametextBox = new System.Windows.Forms.TextBox();
            this.passwordtextBox = new System.Windows.Forms.TextBox();
            this.jizhumimacheckBox = new System.Windows.Forms.CheckBox();
            this.denglubutton = new System.Windows.Forms.Button();
            this.tishilabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 65);
            this.label2.Name = "label2";
            this.label2.Text = "密  码：";
            // 
            // usernametextBox
            // 
            this.usernametextBox.Location = new System.Drawing.Point(100, 27);
            this.usernametextBox.Name = "usernametextBox";
            this.usernametextBox.Size = new System.Drawing.Size(180, 21);
            this.usernametextBox.TabIndex = 0;
            // 
            // passwordtextBox
            // 
            this.passwordtextBox.Location = new System.Drawing.Point(100, 62);
            this.passwordtextBox.Name = "passwordtextBox";
            this.passwordtextBox.PasswordChar = '*';
            this.passwordtextBox.Size = new System.Drawing.Size(180, 21);
            this.passwordtextBox.TabIndex = 1;
            // 
            // jizhumimacheckBox
            // 
            this.jizhumimacheckBox.AutoSize = true;
            this.jizhumimacheckBox.Location = new System.Drawing.Point(100, 95);
            this.jizhumimacheckBox.Name = "jizhumimacheckBox";
            this.jizhumimacheckBox.TabIndex = 2;
            this.jizhumimacheckBox.Text = "记住密码";
            // 
            // denglubutton
            // 
            this.denglubutton.Location = new System.Drawing.Point(100, 125);
            this.denglubutton.Name = "denglubutton";
            this.denglubutton.Size = new System.Drawing.Size(100, 28);
            this.denglubutton.TabIndex = 3;
            this.denglubutton.Text = "登录";
            this.denglubutton.Click += new System.EventHandler(this.denglubutton_Click);
            // 
            // tishilabel
            // 
            this.tishilabel.ForeColor = System.Drawing.Color.Red;
            this.tishilabel.Location = new System.Drawing.Point(30, 165);
            this.tishilabel.Name = "tishilabel";
            this.tishilabel.Size = new System.Drawing.Size(300, 40);
            // 
            // Login
            // 
            this.AcceptButton = this.denglubutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.usernametextBox);
            this.Controls.Add(this.passwordtextBox);
            this.Controls.Add(this.jizhumimacheckBox);
            this.Controls.Add(this.denglubutton);
            this.Controls.Add(this.tishilabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录13亿网族谱管理系统";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox usernametextBox;
        public System.Windows.Forms.TextBox passwordtextBox;
        public System.Windows.Forms.CheckBox jizhumimacheckBox;
        public System.Windows.Forms.Button denglubutton;
        public System.Windows.Forms.Label tishilabel;
    }
}
