/*
 * Lets the user manage the project's event actions and the filters on each action, changing the
 * Project's objects directly rather than a copy of the list. On load the action list is filled
 * from Project.Actions, so Project must be set before the form is shown. RefreshActions always
 * ends with RefreshFilters, which rebuilds the filter list from the selected action and sets the
 * button states. Adding or editing an action or filter goes through a modal dialog, and changes
 * are applied only when that dialog returns OK.
 */
using System;
using System.Windows.Forms;
using Rensatix.Actions;
using Rensatix.Filters;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Forms
{
    public partial class ActionListForm : ConfigIxnerenForm
    {
        public ActionListForm()
        {
            InitializeComponent();

            // The order of these three items must match the indices in btn_AddFilter_Click: 0 is
            // element, 1 is cable and 2 is rele.
            cb_FilterType.Items.Add(TextStrings.ElementFilter);
            cb_FilterType.Items.Add(TextStrings.CableFilter);
            cb_FilterType.Items.Add(TextStrings.ReleFilter);
            cb_FilterType.SelectedIndex = 0;
        }

        public Project Project { get; set; }

        private EventAction SelectedAction
        {
            get { return listBox_Actions.SelectedItem as EventAction; }
        }

        private Filter SelectedFilter
        {
            get { return listBox_Filters.SelectedItem as Filter; }
        }

        private void ActionListForm_Load(object sender, EventArgs e)
        {
            RefreshActions();
        }

        private void RefreshActions()
        {
            listBox_Actions.Items.Clear();
            foreach (EventAction a in Project.Actions)
            {
                listBox_Actions.Items.Add(a);
            }
            // Clearing the action list also clears its selection, so after a rebuild the filter
            // list is empty and the buttons are disabled until an action is selected again.
            RefreshFilters();
        }

        private void RefreshFilters()
        {
            listBox_Filters.Items.Clear();
            if (SelectedAction != null)
            {
                foreach (Filter f in SelectedAction.Filters)
                {
                    listBox_Filters.Items.Add(f);
                }
            }
            // Every action and filter button depends only on whether an action is selected, so
            // edit and delete filter stay enabled even when no filter is selected; their handlers
            // return early in that case.
            bool b = SelectedAction != null;
            btn_EditAction.Enabled = b;
            btn_DeleteAction.Enabled = b;
            btn_AddFilter.Enabled = b;
            btn_EditFilter.Enabled = b;
            btn_DeleteFilter.Enabled = b;
        }

        private void listBox_Format(object sender, ListControlConvertEventArgs e)
        {
            // Shows the translated name of the item's runtime type, so a CableFilter item is shown
            // as Translate.GetTextString("CableFilter") rather than through ToString.
            e.Value = Translate.GetTextString(e.ListItem.GetType().Name);
        }

        private void listBox_Actions_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshFilters();
        }

        private void btn_AddAction_Click(object sender, EventArgs e)
        {
            ChooseActionForm form = new ChooseActionForm();
            if (form.ShowDialog() != DialogResult.OK) return;
            EventAction a = form.NewAction();
            Project.Actions.Add(a);
            RefreshActions();
            // Selects the new action again, because RefreshActions cleared the list and its
            // selection.
            listBox_Actions.SelectedItem = a;
        }

        private void btn_EditAction_Click(object sender, EventArgs e)
        {
            EventAction a = SelectedAction;
            if (a == null) return;
            SettingForm form = new SettingForm();
            // The dialog gets the result of a.CreateCopy(), and CopyFromSettings writes back into
            // the action only after OK.
            form.Setting = a.CreateCopy();
            if (form.ShowDialog() != DialogResult.OK) return;
            a.CopyFromSettings(form.Setting);
        }

        private void btn_DeleteAction_Click(object sender, EventArgs e)
        {
            EventAction a = SelectedAction;
            if (a == null) return;
            Project.Actions.Remove(a);
            RefreshActions();
        }

        private void btn_AddFilter_Click(object sender, EventArgs e)
        {
            EventAction a = SelectedAction;
            if (a == null) return;
            Filter f;
            switch (cb_FilterType.SelectedIndex)
            {
                case 1:
                    f = new CableFilter();
                    break;
                case 2:
                    f = new ReleFilter();
                    break;
                // Index 0 and any unexpected index both create an element filter.
                default:
                    f = new ElementFilter();
                    break;
            }
            // A new filter is added to the action only if its dialog returns OK; on cancel it is
            // dropped.
            if (!EditFilter(f)) return;
            a.Filters.Add(f);
            RefreshFilters();
        }

        private void btn_EditFilter_Click(object sender, EventArgs e)
        {
            Filter f = SelectedFilter;
            if (f == null) return;
            // The filter is edited in place, and the list is not rebuilt afterwards.
            EditFilter(f);
        }

        private void btn_DeleteFilter_Click(object sender, EventArgs e)
        {
            EventAction a = SelectedAction;
            Filter f = SelectedFilter;
            if (a == null || f == null) return;
            a.Filters.Remove(f);
            RefreshFilters();
        }

        /// <summary>
        /// Gives the filter the current Project, then opens the config dialog that matches its
        /// runtime type. The first type test that matches wins. Returns true only when a dialog
        /// returned OK and SaveFilter ran; a cancelled dialog or any other Filter type returns
        /// false.
        /// </summary>
        private bool EditFilter(Filter f)
        {
            f.Project = Project;
            if (f is CableFilter)
            {
                CableFilterConfigForm form = new CableFilterConfigForm();
                form.LoadFilter((CableFilter)f);
                if (form.ShowDialog() != DialogResult.OK) return false;
                form.SaveFilter((CableFilter)f);
            }
            else if (f is ReleFilter)
            {
                ReleFilterConfigForm form = new ReleFilterConfigForm();
                form.LoadFilter((ReleFilter)f);
                if (form.ShowDialog() != DialogResult.OK) return false;
                form.SaveFilter((ReleFilter)f);
            }
            else if (f is ElementFilter)
            {
                ElementFilterConfigForm form = new ElementFilterConfigForm();
                form.LoadFilter((ElementFilter)f);
                if (form.ShowDialog() != DialogResult.OK) return false;
                form.SaveFilter((ElementFilter)f);
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
