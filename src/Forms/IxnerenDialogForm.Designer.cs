namespace Rensatix.Forms
{
	partial class IxnerenDialogForm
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
			this.SuspendLayout();
			// 
			// IxnerenDialogForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IxnerenDialogForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "IxnerenDialogForm";
			this.ResumeLayout(false);

		}
	}
}
