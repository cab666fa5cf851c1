/*
 * Asks for an SNMP community string of at most 15 characters. The text box masks what is typed.
 * When CheckStrength is set, every edit is rated by Project.CheckLowPasswordSnmp2 and the verdict
 * is shown in label2, in red when it is low. Reading Community while the box is empty throws
 * BadConSnmp2Exception, so callers must handle that case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Forms
{
    public partial class EnterSnmp2Form : ConfigIxnerenForm
    {
        /// <summary>
        /// Off by default, so label2 stays blank unless the caller turns this on before the user
        /// types.
        /// </summary>
        public bool CheckStrength = false;

        public EnterSnmp2Form()
        {
            InitializeComponent();

            // Sets the 15-character limit in code rather than in the designer.
            tb_Community.MaxLength = 15;

            label2.Text = "";
        }

        private void EnterSnmp2Form_Load(object sender, EventArgs e)
        {
            this.ActiveControl = tb_Community;
        }

        public string Community
        {
            get
            {
                // An empty string is never returned; the caller gets the exception instead.
                if (tb_Community.Text.Length < 1) throw new BadConSnmp2Exception();
                return tb_Community.Text;
            }
        }

        private void tb_Community_TextChanged(object sender, EventArgs e)
        {
            // With checking off, nothing is rated and the label is left empty.
            if (!CheckStrength) return;
            bool low = Project.CheckLowPasswordSnmp2(tb_Community.Text);
            if (low)
            {
                label2.Text = InfoStrings.PassStrengthLow;
                label2.ForeColor = Color.Red;
            }
            else
            {
                label2.ForeColor = Color.Black;
                label2.Text = InfoStrings.PassStrengthOk;
            }
        }
    }
}
