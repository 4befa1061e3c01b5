namespace paipu_seldarex.shixitu
{
    partial class ShixituListFrom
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
            this.shixituList1 = new paipu_seldarex.ctr_shixitu.ShixituList();
            this.SuspendLayout();
            // 
            // shixituList1
            // 
            this.shixituList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shixituList1.Location = new System.Drawing.Point(0, 0);
            this.shixituList1.Name = "shixituList1";
            this.shixituList1.Size = new System.Drawing.Size(281, 450);
            this.shixituList1.TabIndex = 0;
            this.shixituList1.OnSelected += new paipu_seldarex.ctr_shixitu.ShixituList.selected(this.shixituList1_OnSelected);
            // 
            // ShixituListFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 450);
            this.Controls.Add(this.shixituList1);
            this.MaximizeBox = false;
            this.Name = "ShixituListFrom";
            this.Text = "世系图列表";
            this.ResumeLayout(false);

        }

        private paipu_seldarex.ctr_shixitu.ShixituList shixituList1;
    }
}
