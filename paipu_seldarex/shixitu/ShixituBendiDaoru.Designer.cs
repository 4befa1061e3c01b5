namespace paipu_seldarex.shixitu
{
    partial class ShixituBendiDaoru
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
            this.wenjianTextBox = new System.Windows.Forms.TextBox();
            this.liulanButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.biaoComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.zijiComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.fuqinComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.paixuComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.kaishiTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.daishuNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.shengchengButton = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.daishuNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "Excel文件";
            // 
            // wenjianTextBox
            // 
            this.wenjianTextBox.Location = new System.Drawing.Point(90, 11);
            this.wenjianTextBox.Name = "wenjianTextBox";
            this.wenjianTextBox.ReadOnly = true;
            this.wenjianTextBox.Size = new System.Drawing.Size(440, 21);
            this.wenjianTextBox.TabIndex = 0;
            // 
            // liulanButton
            // 
            this.liulanButton.Location = new System.Drawing.Point(540, 10);
            this.liulanButton.Name = "liulanButton";
            this.liulanButton.Size = new System.Drawing.Size(75, 23);
            this.liulanButton.TabIndex = 1;
            this.liulanButton.Text = "浏览...";
            this.liulanButton.Click += new System.EventHandler(this.liulanButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.Text = "数据表";
            // 
            // biaoComboBox
            // 
            this.biaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.biaoComboBox.Location = new System.Drawing.Point(90, 41);
            this.biaoComboBox.Name = "biaoComboBox";
            this.biaoComboBox.Size = new System.Drawing.Size(200, 20);
            this.biaoComboBox.TabIndex = 2;
            this.biaoComboBox.SelectedIndexChanged += new System.EventHandler(this.biaoComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "编号字段";
            // 
            // zijiComboBox
            // 
            this.zijiComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zijiComboBox.Location = new System.Drawing.Point(90, 71);
            this.zijiComboBox.Name = "zijiComboBox";
            this.zijiComboBox.Size = new System.Drawing.Size(120, 20);
            this.zijiComboBox.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(225, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.Text = "父编号字段";
            // 
            // fuqinComboBox
            // 
            this.fuqinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fuqinComboBox.Location = new System.Drawing.Point(300, 71);
            this.fuqinComboBox.Name = "fuqinComboBox";
            this.fuqinComboBox.Size = new System.Drawing.Size(120, 20);
            this.fuqinComboBox.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(435, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.Text = "排序字段";
            // 
            // paixuComboBox
            // 
            this.paixuComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paixuComboBox.Location = new System.Drawing.Point(495, 71);
            this.paixuComboBox.Name = "paixuComboBox";
            this.paixuComboBox.Size = new System.Drawing.Size(120, 20);
            this.paixuComboBox.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.Text = "起始编号";
            // 
            // kaishiTextBox
            // 
            this.kaishiTextBox.Location = new System.Drawing.Point(90, 101);
            this.kaishiTextBox.Name = "kaishiTextBox";
            this.kaishiTextBox.Size = new System.Drawing.Size(120, 21);
            this.kaishiTextBox.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(225, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.Text = "代数(0全部)";
            // 
            // daishuNumericUpDown
            // 
            this.daishuNumericUpDown.Location = new System.Drawing.Point(300, 101);
            this.daishuNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.daishuNumericUpDown.Name = "daishuNumericUpDown";
            this.daishuNumericUpDown.Size = new System.Drawing.Size(120, 21);
            this.daishuNumericUpDown.TabIndex = 7;
            // 
            // shengchengButton
            // 
            this.shengchengButton.Location = new System.Drawing.Point(495, 99);
            this.shengchengButton.Name = "shengchengButton";
            this.shengchengButton.Size = new System.Drawing.Size(120, 23);
            this.shengchengButton.TabIndex = 8;
            this.shengchengButton.Text = "生成世系图";
            this.shengchengButton.Click += new System.EventHandler(this.shengchengButton_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Location = new System.Drawing.Point(12, 135);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(603, 290);
            this.dataGridView1.TabIndex = 9;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Excel文件|*.xls;*.xlsx";
            // 
            // ShixituBendiDaoru
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 440);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.shengchengButton);
            this.Controls.Add(this.daishuNumericUpDown);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.kaishiTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.paixuComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.fuqinComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.zijiComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.biaoComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.liulanButton);
            this.Controls.Add(this.wenjianTextBox);
            this.Controls.Add(this.label1);
            this.Name = "ShixituBendiDaoru";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "本地数据";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShixituBendiDaoru_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.daishuNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox wenjianTextBox;
        private System.Windows.Forms.Button liulanButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox biaoComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox zijiComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox fuqinComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox paixuComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox kaishiTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown daishuNumericUpDown;
        private System.Windows.Forms.Button shengchengButton;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
