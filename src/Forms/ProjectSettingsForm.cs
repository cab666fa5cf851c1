/*
 * Edits the project name, its password and the default SNMP credentials. Load copies the values
 * into the boxes. Closing with OK saves the SNMP values through the project. If a save throws
 * BadPasswordException, the close is cancelled and nothing else is applied. Weak values are only
 * warned about, and name and password are assigned last. A strength label next to the community,
 * auth and priv boxes updates on every text change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Forms
{
    public partial class ProjectSettingsForm : ConfigIxnerenForm
    {
        private Project project;

        public ProjectSettingsForm(Project project)
        {
            InitializeComponent();
            this.project = project;

            // The four credential boxes are capped at 15 characters; name and password have no
            // limit set here.
            tb_Community.MaxLength = 15;
            tb_User.MaxLength = 15;
            tb_Auth.MaxLength = 15;
            tb_Priv.MaxLength = 15;
        }

        private void ProjectSettingsForm_Load(object sender, EventArgs e)
        {
            // Setting Text fires TextChanged, which fills the strength labels. A null or empty
            // value leaves a box unchanged, so its label stays blank.
            tb_Name.Text = project.Name;
            tb_Password.Text = project.SecurePassword;
            tb_Community.Text = project.SnmpV2ComunityWrite;
            tb_User.Text = project.SnmpV3MasterUser;
            tb_Auth.Text = project.SnmpV3MasterAuth;
            tb_Priv.Text = project.SnmpV3MasterPriv;
        }

        private void ProjectSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK closes without saving anything.
            if (DialogResult != DialogResult.OK) return;

            // Kept so that a failure in either save call puts the community value back before the
            // dialog stays open.
            string oldCommunity = project.SnmpV2ComunityWrite;
            try
            {
                project.SavePasswordSnmp2Write(tb_Community.Text);
                project.SavePasswordSnmp3Master(tb_User.Text, tb_Auth.Text, tb_Priv.Text);
            }
            catch (BadPasswordException)
            {
                project.SnmpV2ComunityWrite = oldCommunity;
                MessageBox.Show(ErrorStrings.BadPassword);
                // Keeps the dialog open for correction; name and password have not been applied
                // yet at this point.
                e.Cancel = true;
                return;
            }

            // A weak community or SNMPv3 set does not block closing; the credentials are already
            // saved and only a warning follows.
            if (Project.CheckLowPasswordSnmp2(tb_Community.Text) || Project.CheckLowPasswordSnmp3(tb_User.Text, tb_Auth.Text, tb_Priv.Text))
            {
                project.ShowLowPassword();
            }

            project.Name = tb_Name.Text;
            project.SecurePassword = tb_Password.Text;
        }

        private void ShowStrength(Label label, string s)
        {
            // Red "low" text when Project.IsStringLow flags the string, otherwise black "ok" text.
            if (Project.IsStringLow(s))
            {
                label.Text = InfoStrings.PassStrengthLow;
                label.ForeColor = Color.Red;
            }
            else
            {
                label.ForeColor = Color.Black;
                label.Text = InfoStrings.PassStrengthOk;
            }
        }

        private void tb_Community_TextChanged(object sender, EventArgs e)
        {
            ShowStrength(label_CommunityStrength, tb_Community.Text);
        }

        private void tb_Auth_TextChanged(object sender, EventArgs e)
        {
            ShowStrength(label_AuthStrength, tb_Auth.Text);
        }

        private void tb_Priv_TextChanged(object sender, EventArgs e)
        {
            ShowStrength(label_PrivStrength, tb_Priv.Text);
        }
    }
}
