namespace Milavel.Solution.Common.Presentation.Bases
{
    partial class CcUIForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Name = "CcUIForm";
            this.Text = "CcUIForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
