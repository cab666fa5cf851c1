namespace Rensatix.Forms
{
    partial class ProjectSettingsForm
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
            this.label_Name = new System.Windows.Forms.Label();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.label_Community = new System.Windows.Forms.Label();
            this.tb_Community = new System.Windows.Forms.TextBox();
            this.label_CommunityStrength = new System.Windows.Forms.Label();
            this.label_User = new System.Windows.Forms.Label();
            this.tb_User = new System.Windows.Forms.TextBox();
            this.label_Auth = new System.Windows.Forms.Label();
            this.tb_Auth = new System.Windows.Forms.TextBox();
            this.label_AuthStrength = new System.Windows.Forms.Label();
            this.label_Priv = new System.Windows.Forms.Label();
            this.tb_Priv = new System.Windows.Forms.TextBox();
            this.label_PrivStrength = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(12, 9);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(70, 13);
            this.label_Name.TabIndex = 1;
            this.label_Name.Text = "ProjectName";
            // 
            // tb_Name
            // 
            this.tb_Name.Location = new System.Drawing.Point(15, 25);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(250, 20);
            this.tb_Name.TabIndex = 2;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(12, 48);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(70, 13);
            this.label_Password.TabIndex = 3;
            this.label_Password.Text = "ProjectPassword";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(15, 64);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(250, 20);
            this.tb_Password.TabIndex = 4;
            this.tb_Password.UseSystemPasswordChar = true;
            // 
            // label_Community
            // 
            this.label_Community.AutoSize = true;
            this.label_Community.Location = new System.Drawing.Point(12, 87);
            this.label_Community.Name = "label_Community";
            this.label_Community.Size = new System.Drawing.Size(70, 13);
            this.label_Community.TabIndex = 5;
            this.label_Community.Text = "CommunityWriteDefault";
            // 
            // tb_Community
            // 
            this.tb_Community.Location = new System.Drawing.Point(15, 103);
            this.tb_Community.Name = "tb_Community";
            this.tb_Community.Size = new System.Drawing.Size(250, 20);
            this.tb_Community.TabIndex = 6;
            this.tb_Community.UseSystemPasswordChar = true;
            this.tb_Community.TextChanged += new System.EventHandler(this.tb_Community_TextChanged);
            // 
            // label_CommunityStrength
            // 
            this.label_CommunityStrength.Location = new System.Drawing.Point(125, 87);
            this.label_CommunityStrength.Name = "label_CommunityStrength";
            this.label_CommunityStrength.Size = new System.Drawing.Size(140, 13);
            this.label_CommunityStrength.TabIndex = 7;
            this.label_CommunityStrength.Text = "";
            this.label_CommunityStrength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_User
            // 
            this.label_User.AutoSize = true;
            this.label_User.Location = new System.Drawing.Point(12, 126);
            this.label_User.Name = "label_User";
            this.label_User.Size = new System.Drawing.Size(70, 13);
            this.label_User.TabIndex = 8;
            this.label_User.Text = "Snmp3UserDefault";
            // 
            // tb_User
            // 
            this.tb_User.Location = new System.Drawing.Point(15, 142);
            this.tb_User.Name = "tb_User";
            this.tb_User.Size = new System.Drawing.Size(250, 20);
            this.tb_User.TabIndex = 9;
            // 
            // label_Auth
            // 
            this.label_Auth.AutoSize = true;
            this.label_Auth.Location = new System.Drawing.Point(12, 165);
            this.label_Auth.Name = "label_Auth";
            this.label_Auth.Size = new System.Drawing.Size(70, 13);
            this.label_Auth.TabIndex = 10;
            this.label_Auth.Text = "Snmp3AuthDefault";
            // 
            // tb_Auth
            // 
            this.tb_Auth.Location = new System.Drawing.Point(15, 181);
            this.tb_Auth.Name = "tb_Auth";
            this.tb_Auth.Size = new System.Drawing.Size(250, 20);
            this.tb_Auth.TabIndex = 11;
            this.tb_Auth.UseSystemPasswordChar = true;
            this.tb_Auth.TextChanged += new System.EventHandler(this.tb_Auth_TextChanged);
            // 
            // label_AuthStrength
            // 
            this.label_AuthStrength.Location = new System.Drawing.Point(125, 165);
            this.label_AuthStrength.Name = "label_AuthStrength";
            this.label_AuthStrength.Size = new System.Drawing.Size(140, 13);
            this.label_AuthStrength.TabIndex = 12;
            this.label_AuthStrength.Text = "";
            this.label_AuthStrength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_Priv
            // 
            this.label_Priv.AutoSize = true;
            this.label_Priv.Location = new System.Drawing.Point(12, 204);
            this.label_Priv.Name = "label_Priv";
            this.label_Priv.Size = new System.Drawing.Size(70, 13);
            this.label_Priv.TabIndex = 13;
            this.label_Priv.Text = "Snmp3PrivDefault";
            // 
            // tb_Priv
            // 
            this.tb_Priv.Location = new System.Drawing.Point(15, 220);
            this.tb_Priv.Name = "tb_Priv";
            this.tb_Priv.Size = new System.Drawing.Size(250, 20);
            this.tb_Priv.TabIndex = 14;
            this.tb_Priv.UseSystemPasswordChar = true;
            this.tb_Priv.TextChanged += new System.EventHandler(this.tb_Priv_TextChanged);
            // 
            // label_PrivStrength
            // 
            this.label_PrivStrength.Location = new System.Drawing.Point(125, 204);
            this.label_PrivStrength.Name = "label_PrivStrength";
            this.label_PrivStrength.Size = new System.Drawing.Size(140, 13);
            this.label_PrivStrength.TabIndex = 15;
            this.label_PrivStrength.Text = "";
            this.label_PrivStrength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ProjectSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 283);
            this.Controls.Add(this.label_PrivStrength);
            this.Controls.Add(this.tb_Priv);
            this.Controls.Add(this.label_Priv);
            this.Controls.Add(this.label_AuthStrength);
            this.Controls.Add(this.tb_Auth);
            this.Controls.Add(this.label_Auth);
            this.Controls.Add(this.tb_User);
            this.Controls.Add(this.label_User);
            this.Controls.Add(this.label_CommunityStrength);
            this.Controls.Add(this.tb_Community);
            this.Controls.Add(this.label_Community);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.tb_Name);
            this.Controls.Add(this.label_Name);
            this.Name = "ProjectSettingsForm";
            this.Text = "ProjectSettingsForm";
            this.Load += new System.EventHandler(this.ProjectSettingsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectSettingsForm_FormClosing);
            this.Controls.SetChildIndex(this.label_Name, 0);
            this.Controls.SetChildIndex(this.tb_Name, 0);
            this.Controls.SetChildIndex(this.label_Password, 0);
            this.Controls.SetChildIndex(this.tb_Password, 0);
            this.Controls.SetChildIndex(this.label_Community, 0);
            this.Controls.SetChildIndex(this.tb_Community, 0);
            this.Controls.SetChildIndex(this.label_CommunityStrength, 0);
            this.Controls.SetChildIndex(this.label_User, 0);
            this.Controls.SetChildIndex(this.tb_User, 0);
            this.Controls.SetChildIndex(this.label_Auth, 0);
            this.Controls.SetChildIndex(this.tb_Auth, 0);
            this.Controls.SetChildIndex(this.label_AuthStrength, 0);
            this.Controls.SetChildIndex(this.label_Priv, 0);
            this.Controls.SetChildIndex(this.tb_Priv, 0);
            this.Controls.SetChildIndex(this.label_PrivStrength, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox tb_Name;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Label label_Community;
        private System.Windows.Forms.TextBox tb_Community;
        private System.Windows.Forms.Label label_CommunityStrength;
        private System.Windows.Forms.Label label_User;
        private System.Windows.Forms.TextBox tb_User;
        private System.Windows.Forms.Label label_Auth;
        private System.Windows.Forms.TextBox tb_Auth;
        private System.Windows.Forms.Label label_AuthStrength;
        private System.Windows.Forms.Label label_Priv;
        private System.Windows.Forms.TextBox tb_Priv;
        private System.Windows.Forms.Label label_PrivStrength;
    }
}
