/*
 * Converts between a rate value and two byte registers, 128 for a count and 129 for a tick, at one
 * slot and port; DataOffset 0 exposes only whether the tick is nonzero, and 1 exposes the rate
 * itself.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
	public class PgmRateOut6S : PgmProtocol
	{
		protected int DataOffset;
		protected int Slot;
		protected int Port;

		public PgmRateOut6S(int s, int p, int d)
		{
			Slot = s;
			Port = p;
			DataOffset = d;
		}

		protected override object ReadObject()
		{
			List<byte> ss = new List<byte>();
			PgmPortBb pgmLimit = new PgmPortBb(Slot, Port, 128);
			int lmt = (int)pgmLimit.Read(Con);
			PgmPortBb pgmTick=new PgmPortBb(Slot, Port, 129);
			int tick = (int)pgmTick.Read(Con);
			switch (DataOffset)
			{
				case 0:
					bool ll = false;
					if (tick > 0)
						ll = true;
					return ll;

				case 1:
					int speedlm = 0;
					if (tick > 0)
						speedlm = (int)((8L * lmt * 1000000) / (32L * tick));
					return speedlm;
			}
			return null;
		}

		protected override void WriteObject(object o)
		{
			switch (DataOffset)
			{
				case 0:
					// Offset 0 ignores writes.
					break;

				case 1:
					int lm = (int)o;
					int lm2 = 1;
					int tack2 = 0;
					// A zero or negative value writes count 1 and tick 0, so reading back yields
					// false and 0.
					if (lm > 0)
					{
						if (lm < 1000)
						{
							// For example, 500 gives count 7 and tick 56,000,000 / 16,000 = 3,500.
							lm2 = Math.Max(1, lm/ 64);
							tack2 = (int)Math.Min(0xFFF, ((8 * lm2 * 1000000) / (32 * lm)));
						}
						else
						{
							lm2 = Math.Min(127, lm / 1000);
							tack2 = (int)(((8L * lm2 * 1000000) / (32L * lm)));
						}
					}

					PgmPortBb pgmLimit = new PgmPortBb(Slot, Port, 128);
					pgmLimit.Write(Con, lm2);
					PgmPortBb pgmTick = new PgmPortBb(Slot, Port, 129);
					pgmTick.Write(Con, tack2);
					break;


			}
		}
	}
}
