/*
 * Reads and writes a port's egress rate through two port registers at device address 16+Port. W 0
 * reports whether a limit is active, and W 1 gives or sets the rate.
 */
using System;

namespace Rensatix.Devices
{
	// Egress rate of a 6097 port: EgressDec (port register 9, bits 6:0, bytes)
	// per EgressRate ticks (port register 10, bits 11:0, 32 ns each); rate in kbit/s
	public class PgmRateOut6097 : PgmProtocol
	{
		protected int W;
		protected int Port;

		public PgmRateOut6097(int p, int w)
		{
			Port = p;
			W = w;
		}

		protected override object ReadObject()
		{
			PgmRegSwitch pgmLimit = new PgmRegSwitch(16 + Port, 9, 6, 0);
			int lmt = (int)pgmLimit.Read(Con);
			PgmRegSwitch pgmTick = new PgmRegSwitch(16 + Port, 10, 11, 0);
			int tick = (int)pgmTick.Read(Con);
			switch (W)
			{
				case 0:
					return tick > 0;

				case 1:
					int speedlm = 0;
					// Zero ticks means no limit and gives 0. For example, lmt 1 and tick 250 give
					// 8*1*1000000/(32*250) = 1000.
					if (tick > 0)
						speedlm = ((8 * lmt * 1000000) / (32 * tick));
					return speedlm;
			}
			return null;
		}

		protected override void WriteObject(object o)
		{
			switch (W)
			{
				// Writing with W 0 changes nothing.
				case 0:
					break;

				case 1:
					int lm = (int)o;
					int lm2 = 1;
					int tack2 = 0;
					// For lm 0 or below, the registers get 1 and 0, so a later read reports no
					// limit.
					if (lm > 0)
					{
						// For example, lm 500 gives lm2 7 and tick 8*7*1000000/(32*500) = 3500,
						// while lm 5000 gives lm2 5 and tick 250. Ticks are capped at 0xFFF.
						if (lm < 1000)
							lm2 = Math.Max(1, lm / 64);
						else
							lm2 = Math.Min(127, lm / 1000);
						tack2 = (int)Math.Min(0xFFFL, (8L * lm2 * 1000000) / (32L * lm));
					}

					PgmRegSwitch pgmLimit = new PgmRegSwitch(16 + Port, 9, 6, 0);
					pgmLimit.Write(Con, lm2);
					PgmRegSwitch pgmTick = new PgmRegSwitch(16 + Port, 10, 11, 0);
					pgmTick.Write(Con, tack2);
					break;
			}
		}
	}
}
