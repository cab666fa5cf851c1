namespace Rensatix.Forms
{
	public partial class OkCancelForm : IxnerenForm
	{
		private int okBottom;
		private int cancelRight;

		public OkCancelForm()
		{
			InitializeComponent();
			// Margins are measured right after InitializeComponent, while the client size is still
			// this form's designer size, so OnLoad can restore them.
			okBottom = ClientSize.Height - btn_Ok.Bottom;
			cancelRight = ClientSize.Width - btn_Cancel.Right;
		}

		public bool OkEnabled
		{
			get { return btn_Ok.Enabled; }
			set { btn_Ok.Enabled = value; }
		}

		// Mono scales the buttons before an inherited form sets its size and then keeps them off its bottom edge:
		// put them where their anchors hold them on Windows.
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			btn_Ok.Top = btn_Cancel.Top = ClientSize.Height - okBottom - btn_Ok.Height;
			btn_Cancel.Left = ClientSize.Width - cancelRight - btn_Cancel.Width;
		}
	}
}
