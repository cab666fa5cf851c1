/*
 * Dialog base form with no icon, no minimize or maximize box, and no taskbar entry.
 */
namespace Rensatix.Forms
{
	public partial class IxnerenDialogForm : IxnerenForm
	{
		public IxnerenDialogForm()
		{
			InitializeComponent();
		}
	}
}
