namespace WELNORA.Controls
{
    partial class GroupBase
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GroupBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GroupBase";
            this.Size = new System.Drawing.Size(473, 358);
            this.SizeChanged += new System.EventHandler(this.GroupBase_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
