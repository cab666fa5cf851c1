namespace Rensatix.Forms
{
    partial class UpgradeProcessIxnerenDeviceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.bw_Task = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(13, 165);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(286, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.Location = new System.Drawing.Point(13, 13);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(286, 146);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // bw_Task
            // 
            this.bw_Task.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_Task_DoWork);
            this.bw_Task.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_Task_RunWorkerCompleted);
            // 
            // UpgradeProcessIxnerenDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 200);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.progressBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpgradeProcessIxnerenDeviceForm";
            this.Text = "UpgradeProcessIxnerenDeviceForm";
            this.Load += new System.EventHandler(this.UpgradeProcessIxnerenDeviceForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpgradeProcessIxnerenDeviceForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        System.Windows.Forms.ProgressBar progressBar1;
        System.Windows.Forms.RichTextBox richTextBox1;
        System.ComponentModel.BackgroundWorker bw_Task;

        private Devices.DeviceIxnerenIp d32;

        private UpgradeIxnerenDevice yi;
    }
}
