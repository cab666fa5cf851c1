/*
 * Lists the profiles of Project and lets the user add, edit or delete them. Both add and edit pass
 * a copy of the profile to SettingForm. Its values are written back only when that dialog returns
 * OK, so a cancel leaves the profile untouched and adds nothing. Project must be set before Load,
 * since RefreshList reads it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Profiles;
using Rensatix.Settings;

namespace Rensatix.Forms
{
    public partial class ProfileListForm : ConfigIxnerenForm
    {
        public ProfileListForm()
        {
            InitializeComponent();
        }

        public Project Project { get; set; }

        private Profile SelectedProfile
        {
            // Null when nothing is selected; the edit and delete handlers return early in that
            // case.
            get { return listBox1.SelectedItem as Profile; }
        }

        private void ProfileListForm_Load(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void RefreshList()
        {
            listBox1.Items.Clear();
            foreach (Profile p in Project.Profiles)
            {
                listBox1.Items.Add(p);
            }
        }

        private void listBox1_Format(object sender, ListControlConvertEventArgs e)
        {
            // Shows each profile by its Name rather than by its ToString.
            e.Value = (e.ListItem as Profile).Name;
        }

        private bool EditProfile(Profile p)
        {
            SettingForm form = new SettingForm();
            // Editing a copy keeps the real profile unchanged if the dialog is cancelled.
            form.Setting = p.CreateCopy();
            if (form.ShowDialog() != DialogResult.OK) return false;
            p.CopyFromSettings(form.Setting);
            return true;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            Profile p = new Profile();
            // The new profile joins the project only after the user confirms the dialog.
            if (!EditProfile(p)) return;
            Project.Profiles.Add(p);
            RefreshList();
            // RefreshList clears the items, which drops the selection, so the same instance is
            // selected again by reference.
            listBox1.SelectedItem = p;
        }

        private void btn_Edit_Click(object sender, EventArgs e)
        {
            Profile p = SelectedProfile;
            if (p == null) return;
            if (!EditProfile(p)) return;
            RefreshList();
            listBox1.SelectedItem = p;
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            Profile p = SelectedProfile;
            if (p == null) return;
            // ports must not keep a profile that is no longer in the project
            foreach (DeviceElement dev in Project.Elements.OfType<DeviceElement>())
            {
                foreach (PortElement port in dev.Ports)
                {
                    // Matched by reference, so only ports holding this exact instance are cleared.
                    if (port.Profile == p) port.Profile = null;
                }
            }
            Project.Profiles.Remove(p);
            RefreshList();
        }
    }
}
