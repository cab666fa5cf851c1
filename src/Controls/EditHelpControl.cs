using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rensatix.Controls
{
    /// <summary>
    /// Tool bar of the help page editor: page key, add paragraph buttons and Save.
    /// </summary>
    public class EditHelpControl : UserControl
    {
        private System.Windows.Forms.Label lbl_Key;
        private System.Windows.Forms.Button btn_AddText;
        private System.Windows.Forms.Button btn_AddItem;
        private System.Windows.Forms.Button btn_AddCheck;
        private System.Windows.Forms.Button btn_AddImage;
        private System.Windows.Forms.Button btn_Save;
        private System.ComponentModel.IContainer components = null;

        public event RefreshEventHandler AddText;
        public event RefreshEventHandler AddItem;
        public event RefreshEventHandler AddCheck;
        public event RefreshEventHandler AddImage;
        public event RefreshEventHandler DoSave;

        public EditHelpControl()
        {
            InitializeComponent();
        }

        public string Key
        {
            get { return lbl_Key.Text; }
            set { lbl_Key.Text = value; }
        }

        private void Raise(RefreshEventHandler h)
        {
            if (h != null) h(new RefreshEventArgs(this));
        }

        private void btn_AddText_Click(object sender, EventArgs e) { Raise(AddText); }
        private void btn_AddItem_Click(object sender, EventArgs e) { Raise(AddItem); }
        private void btn_AddCheck_Click(object sender, EventArgs e) { Raise(AddCheck); }
        private void btn_AddImage_Click(object sender, EventArgs e) { Raise(AddImage); }
        private void btn_Save_Click(object sender, EventArgs e) { Raise(DoSave); }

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
            this.lbl_Key = new System.Windows.Forms.Label();
            this.btn_AddText = new System.Windows.Forms.Button();
            this.btn_AddItem = new System.Windows.Forms.Button();
            this.btn_AddCheck = new System.Windows.Forms.Button();
            this.btn_AddImage = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Key
            // 
            this.lbl_Key.AutoSize = true;
            this.lbl_Key.Location = new System.Drawing.Point(3, 3);
            this.lbl_Key.Name = "lbl_Key";
            this.lbl_Key.Size = new System.Drawing.Size(0, 13);
            this.lbl_Key.TabIndex = 0;
            // 
            // btn_AddText
            // 
            this.btn_AddText.Location = new System.Drawing.Point(3, 20);
            this.btn_AddText.Name = "btn_AddText";
            this.btn_AddText.Size = new System.Drawing.Size(50, 23);
            this.btn_AddText.TabIndex = 1;
            this.btn_AddText.Text = "Text";
            this.btn_AddText.UseVisualStyleBackColor = true;
            this.btn_AddText.Click += new System.EventHandler(this.btn_AddText_Click);
            // 
            // btn_AddItem
            // 
            this.btn_AddItem.Location = new System.Drawing.Point(56, 20);
            this.btn_AddItem.Name = "btn_AddItem";
            this.btn_AddItem.Size = new System.Drawing.Size(50, 23);
            this.btn_AddItem.TabIndex = 2;
            this.btn_AddItem.Text = "Item";
            this.btn_AddItem.UseVisualStyleBackColor = true;
            this.btn_AddItem.Click += new System.EventHandler(this.btn_AddItem_Click);
            // 
            // btn_AddCheck
            // 
            this.btn_AddCheck.Location = new System.Drawing.Point(109, 20);
            this.btn_AddCheck.Name = "btn_AddCheck";
            this.btn_AddCheck.Size = new System.Drawing.Size(50, 23);
            this.btn_AddCheck.TabIndex = 3;
            this.btn_AddCheck.Text = "Check";
            this.btn_AddCheck.UseVisualStyleBackColor = true;
            this.btn_AddCheck.Click += new System.EventHandler(this.btn_AddCheck_Click);
            // 
            // btn_AddImage
            // 
            this.btn_AddImage.Location = new System.Drawing.Point(162, 20);
            this.btn_AddImage.Name = "btn_AddImage";
            this.btn_AddImage.Size = new System.Drawing.Size(50, 23);
            this.btn_AddImage.TabIndex = 4;
            this.btn_AddImage.Text = "Image";
            this.btn_AddImage.UseVisualStyleBackColor = true;
            this.btn_AddImage.Click += new System.EventHandler(this.btn_AddImage_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(215, 20);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(50, 23);
            this.btn_Save.TabIndex = 5;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // EditHelpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Key);
            this.Controls.Add(this.btn_AddText);
            this.Controls.Add(this.btn_AddItem);
            this.Controls.Add(this.btn_AddCheck);
            this.Controls.Add(this.btn_AddImage);
            this.Controls.Add(this.btn_Save);
            this.Name = "EditHelpControl";
            this.Size = new System.Drawing.Size(270, 46);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
