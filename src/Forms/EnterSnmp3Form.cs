/*
 * Dialog that collects an SNMPv3 user name plus authentication and privacy passwords. The
 * constructor caps each field at 15 characters and blanks the two strength labels. While
 * CheckStrength is true, typing in either password field rates it through Project.IsStringLow and
 * updates the label beside it. The Username, Auth and Priv getters validate when read and throw
 * BadConSnmp3Exception, so callers must read them inside error handling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Forms
{
    public class EnterSnmp3Form : ConfigIxnerenForm
    {
        private TextBox tb_Auth;
        private Label label2;
        private TextBox tb_Priv;
        private Label label3;
        private TextBox tb_User;
        private Label label1;
        private Label label4;
        private Label label5;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EnterSnmp3Form()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // With the minimum of 8 enforced by the getters, accepted passwords are 8 to 15
            // characters long and user names 1 to 15.
            tb_User.MaxLength = 15;
            tb_Auth.MaxLength = 15;
            tb_Priv.MaxLength = 15;

            // Clears the placeholder text set by the designer, so no rating shows until a password
            // changes while CheckStrength is true.
            label4.Text = "";
            label5.Text = "";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.tb_Auth = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Priv = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_User = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tb_Auth
            // 
            this.tb_Auth.Location = new System.Drawing.Point(15, 64);
            this.tb_Auth.Name = "tb_Auth";
            this.tb_Auth.Size = new System.Drawing.Size(250, 20);
            this.tb_Auth.TabIndex = 3;
            this.tb_Auth.UseSystemPasswordChar = true;
            this.tb_Auth.TextChanged += new System.EventHandler(this.tb_Auth_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "SnmpAuth";
            // 
            // tb_Priv
            // 
            this.tb_Priv.Location = new System.Drawing.Point(15, 103);
            this.tb_Priv.Name = "tb_Priv";
            this.tb_Priv.Size = new System.Drawing.Size(250, 20);
            this.tb_Priv.TabIndex = 4;
            this.tb_Priv.UseSystemPasswordChar = true;
            this.tb_Priv.TextChanged += new System.EventHandler(this.tb_Priv_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "SnmpPriv";
            // 
            // tb_User
            // 
            this.tb_User.Location = new System.Drawing.Point(15, 25);
            this.tb_User.Name = "tb_User";
            this.tb_User.Size = new System.Drawing.Size(169, 20);
            this.tb_User.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "SnmpUser";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(85, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(180, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(82, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(183, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "label5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EnterSnmp3Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 173);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_User);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_Priv);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_Auth);
            this.Controls.Add(this.label2);
            this.Name = "EnterSnmp3Form";
            this.Text = "EnterSnmp3Form";
            this.Load += new System.EventHandler(this.EnterSnmp3Form_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnterSnmp3Form_FormClosing);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tb_Auth, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tb_Priv, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tb_User, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Must be set before the user types; with the default false, both strength labels stay
        /// empty.
        /// </summary>
        public bool CheckStrength = false;

        private void EnterSnmp3Form_Load(object sender, System.EventArgs e)
        {
            // Moves backward from tb_Auth in tab order with wrapping. Among the controls added
            // here that lands on tb_User, since its TabIndex is 2 and tb_Auth's is 3.
            this.SelectNextControl(tb_Auth, false, true, true, true);
        }

        public string Username
        {
            get
            {
                // Each read re-checks the current text; an empty box throws instead of returning
                // "".
                if (tb_User.Text.Length < 1) throw new BadConSnmp3Exception();
                return tb_User.Text;
            }
        }

        public string Auth
        {
            get
            {
                // A 7-character entry throws, while 8 to 15 characters are returned.
                if (tb_Auth.Text.Length < 8) throw new BadConSnmp3Exception();
                return tb_Auth.Text;
            }
        }

        public string Priv
        {
            get
            {
                if (tb_Priv.Text.Length < 8) throw new BadConSnmp3Exception();
                return tb_Priv.Text;
            }
        }

        /// <summary>
        /// Re-rates the whole text on every change; low strength shows in red and acceptable
        /// strength in black.
        /// </summary>
        private void tb_Auth_TextChanged(object sender, EventArgs e)
        {
            if (!CheckStrength) return;
            bool low = Project.IsStringLow(tb_Auth.Text);
            if (low)
            {
                label4.Text = InfoStrings.PassStrengthLow;
                label4.ForeColor = Color.Red;
            }
            else
            {
                label4.ForeColor = Color.Black;
                label4.Text = InfoStrings.PassStrengthOk;
            }
        }

        /// <summary>
        /// Same rating as the auth field, shown in label5 under the privacy field.
        /// </summary>
        private void tb_Priv_TextChanged(object sender, EventArgs e)
        {
            if (!CheckStrength) return;
            bool low = Project.IsStringLow(tb_Priv.Text);
            if (low)
            {
                label5.Text = InfoStrings.PassStrengthLow;
                label5.ForeColor = Color.Red;
            }
            else
            {
                label5.ForeColor = Color.Black;
                label5.Text = InfoStrings.PassStrengthOk;
            }
        }

        private void EnterSnmp3Form_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
