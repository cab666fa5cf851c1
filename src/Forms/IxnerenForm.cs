/*
 * Base form that, on load, translates its caption and the text of every control, walking nested
 * controls recursively.
 */
using System;
using System.Windows.Forms;
using Rensatix.Resources;

namespace Rensatix.Forms
{
	public partial class IxnerenForm : Form
	{
		public IxnerenForm()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			Text = Translate.GetFormString(Text);
			TranslateControls(Controls);
			// Translation runs before base.OnLoad raises Load, so handlers in derived forms
			// already see the translated text.
			base.OnLoad(e);
		}

		private void TranslateControls(Control.ControlCollection col)
		{
			foreach (Control c in col)
			{
				TranslateControl(c);
				TranslateControls(c.Controls);
			}
		}

		/// <summary> Method is virtualized for UI Localization
		/// </summary>
		protected virtual void TranslateControl(Control c)
		{
			// Input controls keep their values, and controls with empty text are left as they are.
			if (c is TextBoxBase || c is ComboBox || c is UpDownBase) return;
			if (string.IsNullOrEmpty(c.Text)) return;
			c.Text = Translate.GetControlString(c.Text);
		}
	}
}
