namespace Rensatix.Controls
{
	partial class HelpControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			this.timer1 = new System.Windows.Forms.Timer (this.components);
			this.richTextBox_Detail = new System.Windows.Forms.RichTextBox ();
			this.helplTabControl = new System.Windows.Forms.TabControl ();
			this.viewTabPage = new System.Windows.Forms.TabPage ();
			this.topicViewHelpControl1 = new TopicViewHelpControl ();
			this.editTabPage = new System.Windows.Forms.TabPage ();
			this.topicHelpControl1 = new TopicHelpControl ();
			this.detailTabPage = new System.Windows.Forms.TabPage ();
			this.helplTabControl.SuspendLayout ();
			this.viewTabPage.SuspendLayout ();
			this.editTabPage.SuspendLayout ();
			this.detailTabPage.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler (this.timer1_Tick);
			// 
			// richTextBox_Detail
			// 
			this.richTextBox_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox_Detail.Location = new System.Drawing.Point (3, 3);
			this.richTextBox_Detail.Name = "richTextBox_Detail";
			this.richTextBox_Detail.ReadOnly = true;
			this.richTextBox_Detail.Size = new System.Drawing.Size (240, 193);
			this.richTextBox_Detail.TabIndex = 0;
			this.richTextBox_Detail.Text = "Speed";
			this.richTextBox_Detail.WordWrap = false;
			this.richTextBox_Detail.TextChanged += new System.EventHandler (this.richTextBox_Detail_TextChanged);
			// 
			// helplTabControl
			// 
			this.helplTabControl.Controls.Add (this.viewTabPage);
			this.helplTabControl.Controls.Add (this.editTabPage);
			this.helplTabControl.Controls.Add (this.detailTabPage);
			this.helplTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helplTabControl.Location = new System.Drawing.Point (0, 0);
			this.helplTabControl.Name = "helplTabControl";
			this.helplTabControl.SelectedIndex = 0;
			this.helplTabControl.Size = new System.Drawing.Size (254, 225);
			this.helplTabControl.TabIndex = 1;
			// 
			// viewTabPage
			// 
			this.viewTabPage.BackColor = System.Drawing.Color.Transparent;
			this.viewTabPage.Controls.Add (this.topicViewHelpControl1);
			this.viewTabPage.Location = new System.Drawing.Point (4, 22);
			this.viewTabPage.Name = "viewTabPage";
			this.viewTabPage.Padding = new System.Windows.Forms.Padding (3);
			this.viewTabPage.Size = new System.Drawing.Size (246, 199);
			this.viewTabPage.TabIndex = 1;
			this.viewTabPage.Text = "View";
			this.viewTabPage.UseVisualStyleBackColor = true;
			this.viewTabPage.Click += new System.EventHandler (this.viewTabPage_Click);
			// 
			// topicViewHelpControl1
			// 
			this.topicViewHelpControl1.AutoScroll = true;
			this.topicViewHelpControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topicViewHelpControl1.Location = new System.Drawing.Point (3, 3);
			this.topicViewHelpControl1.Name = "topicViewHelpControl1";
			this.topicViewHelpControl1.Size = new System.Drawing.Size (240, 193);
			this.topicViewHelpControl1.TabIndex = 0;
			this.topicViewHelpControl1.Load += new System.EventHandler (this.topicViewHelpControl1_Load);
			// 
			// editTabPage
			// 
			this.editTabPage.AutoScroll = true;
			this.editTabPage.Controls.Add (this.topicHelpControl1);
			this.editTabPage.Location = new System.Drawing.Point (4, 22);
			this.editTabPage.Name = "editTabPage";
			this.editTabPage.Padding = new System.Windows.Forms.Padding (3);
			this.editTabPage.Size = new System.Drawing.Size (246, 199);
			this.editTabPage.TabIndex = 2;
			this.editTabPage.Text = "Edit";
			this.editTabPage.UseVisualStyleBackColor = true;
			// 
			// topicHelpControl1
			// 
			this.topicHelpControl1.AutoSize = true;
			this.topicHelpControl1.Location = new System.Drawing.Point (6, 6);
			this.topicHelpControl1.Name = "topicHelpControl1";
			this.topicHelpControl1.Size = new System.Drawing.Size (312, 174);
			this.topicHelpControl1.TabIndex = 0;
			// 
			// detailTabPage
			// 
			this.detailTabPage.BackColor = System.Drawing.Color.Transparent;
			this.detailTabPage.Controls.Add (this.richTextBox_Detail);
			this.detailTabPage.Location = new System.Drawing.Point (4, 22);
			this.detailTabPage.Name = "detailTabPage";
			this.detailTabPage.Padding = new System.Windows.Forms.Padding (3);
			this.detailTabPage.Size = new System.Drawing.Size (246, 199);
			this.detailTabPage.TabIndex = 0;
			this.detailTabPage.Text = "Detail";
			this.detailTabPage.UseVisualStyleBackColor = true;
			// 
			// HelpControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.helplTabControl);
			this.Name = "HelpControl";
			this.Size = new System.Drawing.Size (254, 225);
			this.helplTabControl.ResumeLayout (false);
			this.viewTabPage.ResumeLayout (false);
			this.editTabPage.ResumeLayout (false);
			this.editTabPage.PerformLayout ();
			this.detailTabPage.ResumeLayout (false);
			this.ResumeLayout (false);
		}

		#endregion

		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.RichTextBox richTextBox_Detail;
		private System.Windows.Forms.TabPage detailTabPage;
		private System.Windows.Forms.TabPage viewTabPage;
		protected System.Windows.Forms.TabControl helplTabControl;
		private System.Windows.Forms.TabPage editTabPage;
		private TopicHelpControl topicHelpControl1;
		private TopicViewHelpControl topicViewHelpControl1;
	}
}
