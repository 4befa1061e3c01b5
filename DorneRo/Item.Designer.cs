namespace DorneRo
{
    partial class Item
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Item";
            this.Load += new System.EventHandler(this.Item_Load);
            this.LocationChanged += new System.EventHandler(this.Item_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.Item_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Item_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
