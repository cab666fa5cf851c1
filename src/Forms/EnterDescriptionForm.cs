/*
 * A small dialog for text entry. Its two properties read and write the label and the text box
 * directly.
 */
using System;
using System.Windows.Forms;

namespace Rensatix.Forms
{
    public partial class EnterDescriptionForm : ConfigIxnerenForm
    {
        public EnterDescriptionForm()
        {
            InitializeComponent();
        }

        private void EnterDescriptionForm_Load(object sender, EventArgs e)
        {
            // Puts the focus in the text box when the dialog opens, so the user can type straight
            // away.
            this.ActiveControl = tb_Description;
        }

        public string LabelText
        {
            get { return lbl_Text.Text; }
            set { lbl_Text.Text = value; }
        }

        public string Description
        {
            get { return tb_Description.Text; }
            set { tb_Description.Text = value; }
        }
    }
}
