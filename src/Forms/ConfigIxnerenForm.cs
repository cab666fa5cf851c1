/*
 * Base class shared by the configuration dialogs, built on OkCancelForm.
 */
namespace Rensatix.Forms
{
	public partial class ConfigIxnerenForm : OkCancelForm
	{
		public ConfigIxnerenForm()
		{
			InitializeComponent();
		}
	}
}
