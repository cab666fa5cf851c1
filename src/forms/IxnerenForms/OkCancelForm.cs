namespace Rensatix.Forms
{
	public partial class OkCancelForm : IxnerenForm
	{
		public OkCancelForm()
		{
			InitializeComponent();
		}

		public bool OkEnabled
		{
			get { return btn_Ok.Enabled; }
			set { btn_Ok.Enabled = value; }
		}
	}
}
