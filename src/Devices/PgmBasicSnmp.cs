/*
 * Reads a single byte from the device over the connection's packet exchange.
 */
using System.Collections.Generic;

namespace Rensatix.Devices {
	public class PgmBasicSnmp : PgmProtocol {
		#region PgmObject implementation
		protected override object ReadObject () {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			var rx = new List<byte>();
			rx.Add(0x35);
			rx.Add(1);
			Con.ExchangePacket(rx);
			// The reply overwrites rx: a nonzero first byte maps to 0, otherwise the second byte
			// is returned as an int.
			if (rx[0] != 0) {
				//message fail or something
				return 0;
			}
			return (int)rx[1];
		}
		#endregion
	}
}
