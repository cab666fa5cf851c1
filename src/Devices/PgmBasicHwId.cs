/*
 * Sends command 0x03 through Con and returns reply bytes 3 and 4 as a big-endian int, or 0 when
 * the reply holds fewer than five bytes.
 */
using System.Collections.Generic;
using System.Text;

namespace Rensatix.Devices
{
	/// <summary>
	/// Zum Lesen elementarer Statusregister.
	/// </summary>
	public class PgmBasicHwId : PgmProtocol 
	{
		#region PgmProtocol Members
		protected override object ReadObject()
		{
			StringBuilder s1 = new StringBuilder();
			List<byte> LocRc = new List<byte>();
			LocRc.Add( (byte)(0x03) );

			Con.ExchangePacket( LocRc );
			int rc = 0;
			if (LocRc.Count >= 5)
			{
				rc |= LocRc[3] << 8;
				rc |= LocRc[4];
			}
			return rc;
		}
		#endregion
	}
}
