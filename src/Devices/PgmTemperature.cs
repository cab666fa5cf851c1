/*
 * Reads a register value and turns it into a temperature rounded to one decimal. Bit 15 marks a
 * negative two's-complement value. After the magnitude is taken, bits 4–10 give the whole part and
 * bits 0–3 give sixteenths.
 */
using System;
using Rensatix;
namespace Rensatix.Devices
{
	public class PgmTemperature: PgmProtocol
	{
		protected override object ReadObject()
		{
			var rd = new PgmRegSwitch(30, 16);
			var temperatureCode = (int)rd.Read(this.Con);
			var data = temperatureCode;
			// Negation works on the full int, and the masks keep the low bits holding the 16-bit
			// magnitude: 0xFFF0 → 1 → -1.0, and 0x0191 → 25 + 1/16 → 25.1.
			if ((data & 0x8000) == 0x8000) {
				data = ~data+1;
			}
			
			var tempInt = (data >> 4) & 0x7F;
			var tempDec = data & 0xF;
			
			float tempDecF = 0.0f;
			float falg = 1.0f;
			
			if ((tempDec & 0x8) == 0x8) {
				tempDecF += falg / 2f;
			}
			if ((tempDec & 0x4) == 0x4) {
				tempDecF += falg / 4f;
			}
			if ((tempDec & 0x2) == 0x2) {
				tempDecF += falg / 8f;
			}
			if ((tempDec & 0x1) == 0x1) {
				tempDecF += falg / 16f;
			}
			
			tempDecF += tempInt;
			
			if ((temperatureCode & 0x8000) == 0x8000) {
				tempDecF = -tempDecF;
			}

			var res = Math.Round((decimal)((float)tempDecF), 1);
			return res;
		}
	}
}
