namespace paipu_seldarex.shixitu
{
    partial class ShixituIndex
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
            this.toolflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.usernameidtextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.levetextBox = new System.Windows.Forms.TextBox();
            this.jiazaibutton = new System.Windows.Forms.Button();
            this.baocunbutton = new System.Windows.Forms.Button();
            this.liebiaobutton = new System.Windows.Forms.Button();
            this.yincangbutton = new System.Windows.Forms.Button();
            this.shishubutton = new System.Windows.Forms.Button();
            this.bodytabControl = new System.Windows.Forms.TabControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolflowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolflowLayoutPanel
            // 
            this.toolflowLayoutPanel.AutoSize = true;
            this.toolflowLayoutPanel.Controls.Add(this.label1);
            this.toolflowLayoutPanel.Controls.Add(this.usernameidtextBox);
            this.toolflowLayoutPanel.Controls.Add(this.label2);
            this.toolflowLayoutPanel.Controls.Add(this.levetextBox);
            this.toolflowLayoutPanel.Controls.Add(this.jiazaibutton);
            this.toolflowLayoutPanel.Controls.Add(this.baocunbutton);
            this.toolflowLayoutPanel.Controls.Add(this.liebiaobutton);
            this.toolflowLayoutPanel.Controls.Add(this.yincangbutton);
            this.toolflowLayoutPanel.Controls.Add(this.shishubutton);
            this.toolflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolflowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.toolflowLayoutPanel.Name = "toolflowLayoutPanel";
            this.toolflowLayoutPanel.Size = new System.Drawing.Size(900, 29);
            this.toolflowLayoutPanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "起始人编号";
            // 
            // usernameidtextBox
            // 
            this.usernameidtextBox.Name = "usernameidtextBox";
            this.usernameidtextBox.Size = new System.Drawing.Size(60, 21);
            this.usernameidtextBox.TabIndex = 1;
            this.usernameidtextBox.Text = "1";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "下传代数";
            // 
            // levetextBox
            // 
            this.levetextBox.Name = "levetextBox";
            this.levetextBox.Size = new System.Drawing.Size(40, 21);
            this.levetextBox.TabIndex = 3;
            this.levetextBox.Text = "4";
            // 
            // jiazaibutton
            // 
            this.jiazaibutton.Name = "jiazaibutton";
            this.jiazaibutton.AutoSize = true;
            this.jiazaibutton.Size = new System.Drawing.Size(75, 23);
            this.jiazaibutton.TabIndex = 4;
            this.jiazaibutton.Text = "载入";
            this.jiazaibutton.UseVisualStyleBackColor = true;
            this.jiazaibutton.Click += new System.EventHandler(this.jiazaibutton_Click);
            // 
            // baocunbutton
            // 
            this.baocunbutton.Name = "baocunbutton";
            this.baocunbutton.AutoSize = true;
            this.baocunbutton.Size = new System.Drawing.Size(75, 23);
            this.baocunbutton.TabIndex = 5;
            this.baocunbutton.Text = "保存";
            this.baocunbutton.UseVisualStyleBackColor = true;
            this.baocunbutton.Click += new System.EventHandler(this.baocunbutton_Click);
            // 
            // liebiaobutton
            // 
            this.liebiaobutton.Name = "liebiaobutton";
            this.liebiaobutton.AutoSize = true;
            this.liebiaobutton.Size = new System.Drawing.Size(75, 23);
            this.liebiaobutton.TabIndex = 6;
            this.liebiaobutton.Text = "世系图列表";
            this.liebiaobutton.UseVisualStyleBackColor = true;
            this.liebiaobutton.Click += new System.EventHandler(this.liebiaobutton_Click);
            // 
            // yincangbutton
            // 
            this.yincangbutton.Name = "yincangbutton";
            this.yincangbutton.AutoSize = true;
            this.yincangbutton.Size = new System.Drawing.Size(75, 23);
            this.yincangbutton.TabIndex = 7;
            this.yincangbutton.Text = "隐藏节点";
            this.yincangbutton.UseVisualStyleBackColor = true;
            this.yincangbutton.Click += new System.EventHandler(this.yincangbutton_Click);
            // 
            // shishubutton
            // 
            this.shishubutton.Name = "shishubutton";
            this.shishubutton.AutoSize = true;
            this.shishubutton.Size = new System.Drawing.Size(75, 23);
            this.shishubutton.TabIndex = 8;
            this.shishubutton.Text = "世数";
            this.shishubutton.UseVisualStyleBackColor = true;
            this.shishubutton.Click += new System.EventHandler(this.shishubutton_Click);
            // 
            // bodytabControl
            // 
            this.bodytabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodytabControl.Location = new System.Drawing.Point(0, 29);
            this.bodytabControl.Name = "bodytabControl";
            this.bodytabControl.SelectedIndex = 0;
            this.bodytabControl.Size = new System.Drawing.Size(900, 571);
            this.bodytabControl.TabIndex = 1;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "yis";
            this.saveFileDialog1.Filter = "13亿网世系图文件|*.yis";
            // 
            // ShixituIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.bodytabControl);
            this.Controls.Add(this.toolflowLayoutPanel);
            this.Name = "ShixituIndex";
            this.Text = "世系图";
            this.toolflowLayoutPanel.ResumeLayout(false);
            this.toolflowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel toolflowLayoutPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox usernameidtextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox levetextBox;
        private System.Windows.Forms.Button jiazaibutton;
        private System.Windows.Forms.Button baocunbutton;
        private System.Windows.Forms.Button liebiaobutton;
        private System.Windows.Forms.Button yincangbutton;
        private System.Windows.Forms.Button shishubutton;
        public System.Windows.Forms.TabControl bodytabControl;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
