namespace Rensatix.Devices
{
	// Backbone slot port: same limit/tick port registers (128/129) as the 6S modules
	public class PgmRateOutBb : PgmRateOut6S
	{
		/// <summary>
		/// Passes slot, port and data offset straight to the 6S base.
		/// </summary>
		public PgmRateOutBb(int s, int p, int d) : base(s, p, d)
		{
		}
	}
}
