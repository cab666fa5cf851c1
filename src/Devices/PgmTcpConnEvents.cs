/*
 * Maps two settings onto SNMP objects. Offset 1 is a single listen-port value, and offset 2 is a
 * pattern string whose object id ends with Index. Any other offset reads null and writes nothing.
 */
using System;

namespace Rensatix.Devices
{
	public class PgmTcpConnEvents : PgmProtocol
	{
		/// <summary>
		/// The enum values match the DataOffset cases handled below.
		/// </summary>
		public enum e { ListenPort = 1, Pattern = 2 }

		protected int DataOffset;
		protected int Index;

		public PgmTcpConnEvents(int idx, int d)
		{
			DataOffset = d;
			Index = idx;
		}

		protected override object ReadObject()
		{
			switch (DataOffset)
			{
				case 1:
					int max = (int)Con.SnmpGetIxneren("1.8.8.10.0", 1);
					return max;

				case 2:
					string lm = "";
					// Index is appended as the last part of the object id, so each index addresses
					// its own pattern row.
					lm = (string)Con.SnmpGetIxneren($"1.8.8.16.1.5.{Index}", lm);
					return lm;
			}
			return null;
		}

		protected override void WriteObject(object o)
		{
			switch (DataOffset)
			{
				case 1:
					int max = (int)o;
					Con.SnmpSetIxneren("1.8.8.10.0", max);
					break;

				case 2:
					string lm = (string)o;
					Con.SnmpSetIxneren($"1.8.8.16.1.5.{Index}", lm);
					break;
			}
		}
	}
}
