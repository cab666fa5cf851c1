using System.Collections.Generic;

namespace Rensatix.Devices
{
	public class PgmRateIn6097 : PgmProtocol
	{
		protected int W;
		protected int Port;

		public PgmRateIn6097(int p, int w)
		{
			Port = p;
			W = w;
		}

		protected override object ReadObject()
		{
			List<byte> data = new List<byte>();
			data.Add((byte) Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_RD);
			data.Add((byte) Port);
			data.Add(0);
			Con.ExchangePacket(data);
			// The reply holds eight 16-bit registers, high byte first, starting at index 1.
			int[] regs = new int[8];

			// translate the return packet
			for (int i = 0; i < regs.Length; i++)
			{
				int h = data[1 + 2*i]; //msb (regs[i]&0xFF00)>>8
				int l = data[2 + 2*i]; //lsb regs[i]&0xFF
				regs[i] = (h << 8) + l;
			}
			// The divisor is the low 12 bits of register 1. Lo is built from register 3 bits 4–15
			// and register 4 bits 0–11. Hi is register 5 plus the low byte of register 6.
			int rTXPlcRate = regs[1] & 0xfff;
			int rTXPlcBurst = regs[2];
			int rTxPlcMaxRateLo = ((regs[3] >> 4) & 0xfff) +
			                      ((regs[4] & 0xfff) << 12);
			int rTxPlcMaxRateHi = regs[5] +
			                      ((regs[6] & 0xff) << 16);
			bool rTxPlcEn = ((regs[0] & 0x8000) > 0);

			switch (W)
			{
				case 0: //Rate
					int rate = 0;
					try
					{
						// Kbits per sec, 1Mbit = 1M bits per second not 1Meg !
						rate = (8*(rTxPlcMaxRateHi - rTxPlcMaxRateLo)/rTXPlcRate)/1000;
					}
					catch
					{
						rate = 0;
					}
					return rate;
				case 1:
					return rTxPlcEn;
				default: return null;
			}
		}

		protected override void WriteObject(object o)
		{
			List<byte> data = new List<byte>();
			data.Add((byte) Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_RD);
			data.Add((byte) Port);
			data.Add(0);

			Con.ExchangePacket(data);
			int[] regs = new int[8];

			// translate the return packet
			for (int i = 0; i < regs.Length; i++)
			{
				int h = data[1 + 2*i]; //msb (regs[i]&0xFF00)>>8
				int l = data[2 + 2*i]; //lsb regs[i]&0xFF
				regs[i] = (h << 8) + l;
			}
			// the reg layout works the same way for read and write
			int rTXPlcRate = regs[1] & 0xfff; // 15:5 in 1.0 gigabit port
			int rTXPlcBurst = regs[2]; // 15:3 in 1.0 gigabit port
			int rTxPlcMaxRateLo = ((regs[3] >> 4) & 0xfff) +
			                      ((regs[4] & 0xfff) << 12); // 23:11 in 1.0 gigabit port
			int rTxPlcMaxRateHi = regs[5] +
			                      ((regs[6] & 0xff) << 16); // 31:23 in 1.0 gigabit port
			bool rTxPlcEn = ((regs[0] & 0x8000) > 0);

			switch (W)
			{
				case 0: //Rate
					int rate = (int) o;
					// Hi is fixed at 0xFFFFF0. The divisor is 100 below 1000, 10 below 10000 and 1
					// below 1000000. At 1000000 or more, the divisor read from the device is kept.
					rTxPlcMaxRateHi = 0xfffff0; //23:11
					if (rate <= 0)
					{
						// With rate 0 the divisor stays as read, the burst becomes 0 and Lo equals
						// Hi.
						rate = 0; // negative rates are treated as zero
					}
					else if (rate > 0 && rate < 1000)
						rTXPlcRate = 100;
					else if (rate < 10000)
						rTXPlcRate = 10;
					else if (rate < 1000000) rTXPlcRate = 1;
					// The products are computed in long. Example: rate 1000 with divisor 10 gives
					// burst 2 and Lo 16777200 - 1250000 = 15527200.
					rTXPlcBurst = (int) ((rate*1000L*rTXPlcRate/3906250L));
					// For large rates, Lo is clamped at 0 rather than going negative.
					rTxPlcMaxRateLo = (int) System.Math.Max(0L, rTxPlcMaxRateHi - (rate*1000L*rTXPlcRate/8L));
					break;
				case 1:
					rTxPlcEn = (bool) o;
					break;
			}

			// make sure that the register is not destroyed
			regs[1] &= ~0xfff;
			regs[1] |= (0xfff &rTXPlcRate);
			regs[2] = rTXPlcBurst;
			regs[3] &= ~0xfff0;
			regs[3] |= ((rTxPlcMaxRateLo & 0xfff)<<4);
			regs[4] &= ~0xfff;
			regs[4] |= ((rTxPlcMaxRateLo >> 12) & 0xfff);
			regs[5] = (rTxPlcMaxRateHi & 0xffff);
			regs[6] &= ~0xff;
			regs[6] |= ((rTxPlcMaxRateHi >> 16) & 0xff);

			regs[0] &= ~0x8000;
			regs[0] |= (rTxPlcEn? 0x8000 : 0);
			// After the enable bit is set, every other bit of register 0 is cleared.
			regs[0] &= 0x8000;
			// DO NOT set rTxRegMapMode to 1 !! this will destroy the actual register contents !
			regs[3] |= (3 << 2); // set rXRegMapModeK250 = 3
			regs[6] &= ~0x7800; // set rXRegMapModeM025 = 0
			// Keeps only bits 0x2078, then sets bits 0 to 2.
			regs[7] &= 0x2078; // clear rXRegMapModeM10 bits
			regs[7] |= 0x7; // set rXRegMapModeM10 = 0x7

			data.Clear();
			data.Add((byte) Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_WR);
			data.Add((byte) Port);
			data.Add(0);
			// The registers are packed high byte first, mirroring how they were unpacked.
			for (int i = 0; i < regs.Length; i++)
			{
				data.Add((byte) ((regs[i]>>8) & 0xff)); //msb (regs[i]&0xFF00)>>8
				data.Add((byte) ((regs[i]) & 0xff));    //lsb regs[i]&0xFF
			}		
			Con.ExchangePacket(data);
		}
	}
}
