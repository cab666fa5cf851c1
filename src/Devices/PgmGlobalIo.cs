/*
 * Reads and writes one field of a register block on a device at a bus address, 0x4a unless another
 * is given. Reading sends Addr+1 and takes the reply byte at index DataOffset % 16, converted to
 * the Type given to the constructor; for bool, DataOffset >> 4 picks the bit. Writing is a
 * read-modify-write: it reads the block, replaces that byte, and sends Addr followed by reply
 * bytes 1 to 4.
 */
using System;
using System.Collections.Generic;	

namespace Rensatix.Devices
{
	/// <summary>
	/// Typ Britannia 04
	/// </summary>
	public class PgmGlobalIo : PgmProtocol 
	{
		protected int DataOffset = 0;
		protected Type t = null;
		protected int Addr = 0;

		public PgmGlobalIo(int ofst,Type tp):this(ofst,tp,0x4a)
		{
		}

		public PgmGlobalIo(int ofst,Type tp,int addr)
		{
			DataOffset = ofst;
			t = tp;
			Addr = addr;
		}

		#region PgmProtocol Members
		protected override object ReadObject()
		{
			List<byte> 	LocRc = new List<byte>();
			
			LocRc.Add( (byte)(Addr + 1) );
			Con.ExchangePacket( LocRc );

			// For example, DataOffset 0x32 uses reply byte 2 and, for bool, bit 3 (mask 0x08).
			int a = LocRc[DataOffset % 16];
			if (t.Equals(typeof(bool)))
				return ( (a & (1 << (DataOffset>>4))) > 0 );
	
			if (t.Equals(typeof(int)))
				return a;			
		
			if (t.Equals(typeof(BusFuncRingIo)))
			{
				// In each enum decoding below, codes beyond the last known one map to the highest
				// enum value instead of failing.
				switch (a)
				{
					case 0:		return BusFuncRingIo.Bus;
					case 1:		return BusFuncRingIo.Expander;
					default:	return BusFuncRingIo.Expander;
				}
			}

			if (t.Equals(typeof(BusExpOffsetMode)))
			{
				switch (a)
				{
					case 0:		return BusExpOffsetMode.Bus;
					case 1:		return BusExpOffsetMode.ExpanderOffset0;
					case 2:		return BusExpOffsetMode.ExpanderOffset1;
					case 3:		return BusExpOffsetMode.ExpanderOffset2;
					case 4:		return BusExpOffsetMode.ExpanderOffset3;
					case 5:		return BusExpOffsetMode.ExpanderOffset4;
					case 6:		return BusExpOffsetMode.ExpanderOffset5;
					case 7:		return BusExpOffsetMode.ExpanderOffset6;
					case 8:		return BusExpOffsetMode.ExpanderOffset7;
					case 9:		return BusExpOffsetMode.ExpanderOffset8;
					case 10:	return BusExpOffsetMode.ExpanderOffset9;
					case 11:	return BusExpOffsetMode.ExpanderOffset10;
					case 12:	return BusExpOffsetMode.ExpanderOffset11;
					case 13:	return BusExpOffsetMode.ExpanderOffset12;
					case 14:	return BusExpOffsetMode.ExpanderOffset13;
					case 15:	return BusExpOffsetMode.ExpanderOffset14;
					case 16:	return BusExpOffsetMode.ExpanderOffset15;
					default:	return BusExpOffsetMode.ExpanderOffset15;
				}
			}
			if (t.Equals(typeof(BusModeRingIo)))
			{
				switch (a)
				{
					case 0:		return BusModeRingIo.Rs485;
					case 1:		return BusModeRingIo.Rs422;
					default:	return BusModeRingIo.Rs422;
				}
			}
			if (t.Equals(typeof(BusSpeed19k2)))
			{
				switch (a)
				{
					case 0:		return BusSpeed19k2.Baud1200;
					case 1:		return BusSpeed19k2.Baud2400;
					case 2:		return BusSpeed19k2.Baud4800;
					case 3:		return BusSpeed19k2.Baud9600;
					case 4:		return BusSpeed19k2.Baud19200;
					default:	return BusSpeed19k2.Baud19200;
				}
			}
			if (t.Equals(typeof(BusSpeed57k6)))
			{
				switch (a)
				{
					case 0:		return BusSpeed57k6.Baud1200;
					case 1:		return BusSpeed57k6.Baud2400;
					case 2:		return BusSpeed57k6.Baud4800;
					case 3:		return BusSpeed57k6.Baud9600;
					case 4:		return BusSpeed57k6.Baud19200;
					case 5:		return BusSpeed57k6.Baud38400;
					case 6:		return BusSpeed57k6.Baud57600;
					default:	return BusSpeed57k6.Baud57600;
				}
			}
			// A Type not handled above gives null.
			return null;
		}
	
		protected override void WriteObject( object o )
		{
			List<byte> 	LocRc = new List<byte>();
			int a;

			// Lese-Befehl
			LocRc.Add( (byte)(Addr + 1) );
			// The current block is read first so that bytes and bits not being changed are sent
			// back with their present values.
			Con.ExchangePacket( LocRc );

			a = LocRc[DataOffset % 16]; 

			bool b;
			if (t.Equals(typeof(bool)))
			{
				b = (bool)(o);
				// Setting or clearing only the one bit keeps the other flags in that byte; the &
				// 0xFF keeps the cleared value within a byte.
				if (b)
					a |= (1 << (DataOffset>>4));	
				else
					a &= ( ~(1 << (DataOffset>>4)) & 0xFF );	
			}
			else if (t.Equals(typeof(int)))
				a = (int)(o);			
			else if (t.Equals(typeof(BusFuncRingIo)))
			{
				// An enum value not listed leaves a at the byte read from the device, so that
				// value is written back as it was.
				switch ((BusFuncRingIo)(o))
				{
					case BusFuncRingIo.Bus:			a = 0; break;
					case BusFuncRingIo.Expander:	a = 1; break;
				}
			}
			else if (t.Equals(typeof(BusExpOffsetMode)))
			{
				switch ((BusExpOffsetMode)(o))
				{
					case BusExpOffsetMode.Bus:						a = 0; break;
					case BusExpOffsetMode.ExpanderOffset0:			a = 1;break;
					case BusExpOffsetMode.ExpanderOffset1:			a = 2;break;
					case BusExpOffsetMode.ExpanderOffset2:			a = 3;break;
					case BusExpOffsetMode.ExpanderOffset3:			a = 4;break;
					case BusExpOffsetMode.ExpanderOffset4:			a = 5;break;
					case BusExpOffsetMode.ExpanderOffset5:			a = 6;break;
					case BusExpOffsetMode.ExpanderOffset6:			a = 7;break;
					case BusExpOffsetMode.ExpanderOffset7:			a = 8;break;
					case BusExpOffsetMode.ExpanderOffset8:			a = 9;break;
					case BusExpOffsetMode.ExpanderOffset9:			a = 0x0A;break;
					case BusExpOffsetMode.ExpanderOffset10:			a = 0x0B;break;
					case BusExpOffsetMode.ExpanderOffset11:			a = 0x0C;break;
					case BusExpOffsetMode.ExpanderOffset12:			a = 0x0D;break;
					case BusExpOffsetMode.ExpanderOffset13:			a = 0x0E;break;
					case BusExpOffsetMode.ExpanderOffset14:			a = 0x0F;break;
					case BusExpOffsetMode.ExpanderOffset15:			a = 0x10; break;
				}
			}
			else if (t.Equals(typeof(BusModeRingIo)))
			{
				switch ((BusModeRingIo)(o))
				{
					case BusModeRingIo.Rs485:		a = 0;	break;
					case BusModeRingIo.Rs422:		a = 1;	break;
				}
			}
			else if (t.Equals(typeof(BusSpeed19k2)))
			{
				switch ((BusSpeed19k2)(o))
				{
					case BusSpeed19k2.Baud1200:		a = 0;break;
					case BusSpeed19k2.Baud2400:		a = 1;break;
					case BusSpeed19k2.Baud4800:		a = 2;break;
					case BusSpeed19k2.Baud9600:		a = 3;break;
					case BusSpeed19k2.Baud19200:	a = 4; break;
				}
			}
			else if (t.Equals(typeof(BusSpeed57k6)))
			{
				switch ((BusSpeed57k6)(o))
				{
					case BusSpeed57k6.Baud1200:		a = 0;break;
					case BusSpeed57k6.Baud2400:		a = 1;break;
					case BusSpeed57k6.Baud4800:		a = 2;break;
					case BusSpeed57k6.Baud9600:		a = 3;break;
					case BusSpeed57k6.Baud19200:	a = 4;break;
					case BusSpeed57k6.Baud38400:	a = 5;break;
					case BusSpeed57k6.Baud57600:	a = 6; break;
				}
			}
			else
				return;

					
			// Only reply bytes 1 to 4 are copied into the write packet, so a DataOffset whose % 16
			// lies outside 1 to 4 sends the block back unchanged.
			LocRc[DataOffset % 16] = (byte)(a);
			List<byte> LocRc1 = new List<byte>();
			LocRc1.Add( (byte)(Addr) );
			for (int i = 0; i < 4; ++i)
				LocRc1.Add( LocRc[1 + i] );
			// With the default address this reads with 0x4b and writes with 0x4a followed by four
			// bytes.
			Con.ExchangePacket( LocRc1 );
		}
		#endregion
	}
}
