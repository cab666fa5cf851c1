/*
 * A dialog that shows and edits one AppSetting through its controls. The getter builds a new
 * AppSetting from the control values on every read, and the setter copies a setting's values into
 * the controls.
 */
using System;
using System.Windows.Forms;
using Rensatix.Settings;

namespace Rensatix.Forms
{
    public partial class AppSettingsForm : ConfigIxnerenForm
    {
        public AppSettingsForm()
        {
            InitializeComponent();

            foreach (Language l in Enum.GetValues(typeof(Language)))
            {
                cb_Language.Items.Add(l);
            }
            // Shows the values of a new AppSetting so the controls start with defaults and a
            // language is selected, which the getter's cast needs.
            AppSettings = new AppSetting();
        }

        public AppSetting AppSettings
        {
            get
            {
                AppSetting s = new AppSetting();
                s.Language = (Language)cb_Language.SelectedItem;
                s.MonitorMode = chb_MonitorMode.Checked;
                s.MonitorFileName = tb_MonitorFileName.Text;
                s.MonitorUnlockPassword = tb_Password.Text;
                return s;
            }
            set
            {
                cb_Language.SelectedItem = value.Language;
                chb_MonitorMode.Checked = value.MonitorMode;
                tb_MonitorFileName.Text = value.MonitorFileName;
                tb_Password.Text = value.MonitorUnlockPassword;
            }
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            // Starts the dialog at the current path; on cancel the text box keeps its value.
            openFileDialog1.FileName = tb_MonitorFileName.Text;
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            tb_MonitorFileName.Text = openFileDialog1.FileName;
        }
    }
}
