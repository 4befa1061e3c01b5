namespace paipu_seldarex.shixitu
{
    partial class AddFuben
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
            this.nametextBox = new System.Windows.Forms.TextBox();
            this.displaycheckBox = new System.Windows.Forms.CheckBox();
            this.tishilabel = new System.Windows.Forms.Label();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "副本世系图名";
            // 
            // nametextBox
            // 
            this.nametextBox.Location = new System.Drawing.Point(95, 14);
            this.nametextBox.Name = "nametextBox";
            this.nametextBox.Size = new System.Drawing.Size(180, 21);
            this.nametextBox.TabIndex = 1;
            // 
            // displaycheckBox
            // 
            this.displaycheckBox.AutoSize = true;
            this.displaycheckBox.Location = new System.Drawing.Point(14, 46);
            this.displaycheckBox.Name = "displaycheckBox";
            this.displaycheckBox.Size = new System.Drawing.Size(168, 16);
            this.displaycheckBox.TabIndex = 2;
            this.displaycheckBox.Text = "在原世系图中仍显示此分支";
            this.displaycheckBox.UseVisualStyleBackColor = true;
            // 
            // tishilabel
            // 
            this.tishilabel.AutoSize = true;
            this.tishilabel.ForeColor = System.Drawing.Color.Red;
            this.tishilabel.Location = new System.Drawing.Point(12, 72);
            this.tishilabel.Name = "tishilabel";
            this.tishilabel.Size = new System.Drawing.Size(0, 12);
            this.tishilabel.TabIndex = 3;
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(119, 94);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(75, 23);
            this.okbutton.TabIndex = 4;
            this.okbutton.Text = "确定";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(200, 94);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.cancelbutton.TabIndex = 5;
            this.cancelbutton.Text = "取消";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // AddFuben
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelbutton;
            this.ClientSize = new System.Drawing.Size(290, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nametextBox);
            this.Controls.Add(this.displaycheckBox);
            this.Controls.Add(this.tishilabel);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFuben";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "创建副本";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nametextBox;
        private System.Windows.Forms.CheckBox displaycheckBox;
        private System.Windows.Forms.Label tishilabel;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
    }
}
