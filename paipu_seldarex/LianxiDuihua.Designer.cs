namespace paipu_seldarex
{
    partial class LianxiDuihua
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
            this.lishibutton = new System.Windows.Forms.Button();
            this.tishilabel = new System.Windows.Forms.Label();
            this.xiaoxitextBox = new System.Windows.Forms.TextBox();
            this.neirongtextBox = new System.Windows.Forms.TextBox();
            this.fasongbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lishibutton
            // 
            this.lishibutton.Location = new System.Drawing.Point(12, 8);
            this.lishibutton.Name = "lishibutton";
            this.lishibutton.Size = new System.Drawing.Size(90, 23);
            this.lishibutton.TabIndex = 0;
            this.lishibutton.Text = "更早的消息";
            this.lishibutton.UseVisualStyleBackColor = true;
            this.lishibutton.Click += new System.EventHandler(this.lishibutton_Click);
            // 
            // tishilabel
            // 
            this.tishilabel.AutoSize = true;
            this.tishilabel.ForeColor = System.Drawing.Color.Red;
            this.tishilabel.Location = new System.Drawing.Point(110, 13);
            this.tishilabel.Name = "tishilabel";
            this.tishilabel.Size = new System.Drawing.Size(0, 12);
            this.tishilabel.TabIndex = 1;
            // 
            // xiaoxitextBox
            // 
            this.xiaoxitextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xiaoxitextBox.BackColor = System.Drawing.Color.White;
            this.xiaoxitextBox.Location = new System.Drawing.Point(12, 37);
            this.xiaoxitextBox.Multiline = true;
            this.xiaoxitextBox.Name = "xiaoxitextBox";
            this.xiaoxitextBox.ReadOnly = true;
            this.xiaoxitextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.xiaoxitextBox.Size = new System.Drawing.Size(456, 250);
            this.xiaoxitextBox.TabIndex = 2;
            // 
            // neirongtextBox
            // 
            this.neirongtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.neirongtextBox.Location = new System.Drawing.Point(12, 295);
            this.neirongtextBox.Multiline = true;
            this.neirongtextBox.Name = "neirongtextBox";
            this.neirongtextBox.Size = new System.Drawing.Size(456, 70);
            this.neirongtextBox.TabIndex = 3;
            // 
            // fasongbutton
            // 
            this.fasongbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.fasongbutton.Location = new System.Drawing.Point(393, 373);
            this.fasongbutton.Name = "fasongbutton";
            this.fasongbutton.Size = new System.Drawing.Size(75, 23);
            this.fasongbutton.TabIndex = 4;
            this.fasongbutton.Text = "发送";
            this.fasongbutton.UseVisualStyleBackColor = true;
            this.fasongbutton.Click += new System.EventHandler(this.fasongbutton_Click);
            // 
            // LianxiDuihua
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 408);
            this.Controls.Add(this.fasongbutton);
            this.Controls.Add(this.neirongtextBox);
            this.Controls.Add(this.xiaoxitextBox);
            this.Controls.Add(this.tishilabel);
            this.Controls.Add(this.lishibutton);
            this.Name = "LianxiDuihua";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "对话";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button lishibutton;
        private System.Windows.Forms.Label tishilabel;
        private System.Windows.Forms.TextBox xiaoxitextBox;
        private System.Windows.Forms.TextBox neirongtextBox;
        private System.Windows.Forms.Button fasongbutton;
    }
}
