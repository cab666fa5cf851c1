/*
 * Dialog that shows a prompt set through LabelText and hands back the typed text through Password;
 * focus goes to the text box on load so the user can type at once.
 */
using System;
using System.Windows.Forms;

namespace Rensatix.Forms
{
    public partial class EnterPasswordForm : ConfigIxnerenForm
    {
        public EnterPasswordForm()
        {
            InitializeComponent();
        }

        private void EnterPasswordForm_Load(object sender, EventArgs e)
        {
            this.ActiveControl = tb_Password;
        }

        public string LabelText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public string Password
        {
            get { return tb_Password.Text; }
            set { tb_Password.Text = value; }
        }
    }
}
