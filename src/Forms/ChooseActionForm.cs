/*
 * Shows a list of five event action kinds and builds a new EventAction for the chosen one. The
 * order of the items added in Load must match the case numbers in NewAction.
 */
using System;
using System.Windows.Forms;
using Rensatix.Actions;
using Rensatix.Resources;

namespace Rensatix.Forms
{
	public partial class ChooseActionForm : ConfigIxnerenForm
	{
		public ChooseActionForm()
		{
			InitializeComponent();
		}

		private void ChooseActionForm_Load(object sender, EventArgs e)
		{
			listBox1.Items.Clear();
			listBox1.Items.Add(TextStrings.LogAction);
			listBox1.Items.Add(TextStrings.DialogAction);
			listBox1.Items.Add(TextStrings.PlaySoundAction);
			listBox1.Items.Add(TextStrings.SendEmailAction);
			listBox1.Items.Add(TextStrings.LogFileAction);
		}

		/// <summary>
		/// Maps the list index to an action type, for example index 3 gives SendEmailAction. With
		/// no selection (index -1) or any unknown index, it falls back to a LogAction.
		/// </summary>
		public EventAction NewAction()
		{
			switch (listBox1.SelectedIndex)
			{
				case 0:
					return new LogAction();

				case 1:
					return new DialogAction();

				case 2:
					return new PlaySoundAction();

				case 3:
					return new SendEmailAction();

				case 4:
					return new LogFileAction();
			}

			return new LogAction();
		}
	}
}
