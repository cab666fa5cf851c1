/*
 * Reads and writes a single IP address or integer value on a device over SNMP. The object
 * identifier is chosen from the target type T and the number Addr, with Idx appended as its last
 * component. ReadObject and WriteObject share the same mapping, so a value read with a given T,
 * Addr and Idx is written back to the same identifier.
 */
using System;

namespace Rensatix.Devices
{
  public class PgmEthSNMP : PgmProtocol
  {
	protected Type T;
	protected int Addr;
	protected int Idx;

	public PgmEthSNMP(Type tp, int addr, int idx)
	{
	  T = tp;
	  Idx = idx;
	  Addr = addr;
	}

	/// <summary>
	/// For example, T of IpAddr, Addr 12 and Idx 3 reads 1.7.2.1.2.1.12.3, while Addr 4 uses a
	/// different prefix. The second argument passes an object of the expected type, and the result
	/// is cast to that type. Any other type or Addr returns null.
	/// </summary>
	protected override object ReadObject()
	{
	  if (T.Equals(typeof(IpAddr)))
	  {
		switch (Addr)
		{
		  case 4:
			IpAddr addr0 = new IpAddr();
			addr0 = (IpAddr)Con.SnmpGetIxneren("1.7.2.2.2.1.4." + Idx.ToString(), addr0);
			return addr0;
		  case 10:
			IpAddr addr10 = new IpAddr();
			addr10 = (IpAddr)Con.SnmpGetIxneren("1.7.2.1.2.1.10." + Idx.ToString(), addr10);
			return addr10;
		  case 11:
			IpAddr addr11 = new IpAddr();
			addr11 = (IpAddr)Con.SnmpGetIxneren("1.7.2.1.2.1.11." + Idx.ToString(), addr11);
			return addr11;
		  case 12:
			IpAddr addr12 = new IpAddr();
			addr12 = (IpAddr)Con.SnmpGetIxneren("1.7.2.1.2.1.12." + Idx.ToString(), addr12);
			return addr12;
		  case 13:
			IpAddr addr13 = new IpAddr();
			addr13 = (IpAddr)Con.SnmpGetIxneren("1.7.2.1.2.1.13." + Idx.ToString(), addr13);
			return addr13;
		  case 14:
			IpAddr addr14 = new IpAddr();
			addr14 = (IpAddr)Con.SnmpGetIxneren("1.7.2.1.2.1.14." + Idx.ToString(), addr14);
			return addr14;
		  case 15:
			IpAddr addr15 = new IpAddr();
			addr15 = (IpAddr)Con.SnmpGetIxneren("1.7.2.1.2.1.15." + Idx.ToString(), addr15);
			return addr15;
		}
	  }
	  else if (T.Equals(typeof(int)))
	  {
		switch (Addr)
		{
		  case 2:
			int p2 = (int)Con.SnmpGetIxneren("1.7.2.2.2.1.2." + Idx.ToString(), (int)1);
			return p2;
		  case 3:
			int p3 = (int)Con.SnmpGetIxneren("1.7.2.2.2.1.3." + Idx.ToString(), (int)1);
			return p3;
		}
	  }
	  return null;
	}

	/// <summary>
	/// Mirrors ReadObject. o must match T or the cast throws, and unmatched types or Addr values
	/// write nothing.
	/// </summary>
	protected override void WriteObject(object o)
	{
	  if (T.Equals(typeof(IpAddr)))
	  {
		switch (Addr)
		{
		  case 4:
			IpAddr ip0 = (IpAddr)o;
			Con.SnmpSetIxneren("1.7.2.2.2.1.4." + Idx.ToString(), ip0);
			break;
		  case 10:
			IpAddr ip10 = (IpAddr)o;
			Con.SnmpSetIxneren("1.7.2.1.2.1.10." + Idx.ToString(), ip10);
			break;
		  case 11:
			IpAddr ip11 = (IpAddr)o;
			Con.SnmpSetIxneren("1.7.2.1.2.1.11." + Idx.ToString(), ip11);
			break;
		  case 12:
			IpAddr ip12 = (IpAddr)o;
			Con.SnmpSetIxneren("1.7.2.1.2.1.12." + Idx.ToString(), ip12);
			break;
		  case 13:
			IpAddr ip13 = (IpAddr)o;
			Con.SnmpSetIxneren("1.7.2.1.2.1.13." + Idx.ToString(), ip13);
			break;
		  case 14:
			IpAddr ip14 = (IpAddr)o;
			Con.SnmpSetIxneren("1.7.2.1.2.1.14." + Idx.ToString(), ip14);
			break;
		  case 15:
			IpAddr ip15 = (IpAddr)o;
			Con.SnmpSetIxneren("1.7.2.1.2.1.15." + Idx.ToString(), ip15);
			break;
		  default:
			break;
		}
	  }
	  else if (T.Equals(typeof(int)))
	  {
		switch (Addr)
		{
		  case 2:
			int v2 = (int)o;
			Con.SnmpSetIxneren("1.7.2.2.2.1.2." + Idx.ToString(), v2);
			break;
		  case 3:
			int v3 = (int)o;
			Con.SnmpSetIxneren("1.7.2.2.2.1.3." + Idx.ToString(), v3);
			break;
		  default:
			break;
		}
	  }
	}
  }
}
