/*
 * Holds the local LLDP chassis ID and a list of per-port entries, both filled from SNMP variable
 * bindings. Either the second constructor or Set passes each Vb to SnmpParseFromVb. That method
 * matches the Vb's OID against fixed column OIDs and uses SnmpConvFromPdu to turn the ASN.1 value
 * into the type of the field it fills. Port values are merged by index, so the interface, subtype
 * and data columns of one port can arrive in any order and in separate collections.
 */
using System;
using System.Collections.Generic;
using SnmpSharpNet;

namespace Rensatix.Devices
{
	public class LldpLocalDevice
	{
		/// <summary>
		/// CTOR
		/// </summary>
		public LldpLocalDevice()
		{
			chassisId = new LldpTlv();
			portId = new List<PortTlv>();
		}

		/// <summary>
		/// CTOR, vararbeitet VBCollection
		/// </summary>
		/// <param name="response">SNMP-Vb</param>
		public LldpLocalDevice(VbCollection response)
		{
			chassisId = new LldpTlv();
			portId = new List<PortTlv>();

			// An empty collection leaves the chassis ID and port list at their new defaults;
			// unlike Set, exceptions from parsing are not caught here.
			if (response.Count > 0)
				foreach (Vb vb in response)
					SnmpParseFromVb(vb);
		}

		/// <summary>
		///  Setzt Schnittstellen
		/// </summary>
		/// <param name="response"></param>
		public bool Set(VbCollection response)
		{
			// Any exception during parsing yields false, but fields and ports parsed before it
			// stay set. True means at least one binding was processed, even if none matched a
			// known OID.
			try
			{
				if (response.Count > 0)
				{
					foreach (Vb vb in response)
						SnmpParseFromVb(vb);
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Fügt eine PortId hinzu
		/// </summary>
		/// <param name="new_item"></param>
		public virtual void AddPort(PortTlv new_item)
		{
			portId.Add(new_item);
		}

		/// <summary>
		/// Konvertiert Sntp in Data-Werte
		/// </summary>
		/// <param name="t"></param>
		/// <param name="obj"></param>
		/// <returns></returns>
		protected object SnmpConvFromPdu(AsnType t, object obj)
		{
			// The branch is picked by the runtime type of obj, which serves only as a template for
			// the wanted result; its value is ignored. For Int32 the value is cast to Integer32
			// without checking t.Type. The other branches fall back to an empty address, string or
			// array when the SMI type does not match.
			if (obj.GetType().Equals(typeof(Int32)))
			{
				Integer32 pi = (Integer32)t;
				return pi.Value;
			}

			if (obj.GetType().Equals(typeof(IpAddr)))
			{
				IpAddr pip = new IpAddr();
				if (t.Type == SnmpSharpNet.SnmpConstants.SMI_IPADDRESS)
					pip = IpAddr.Parse(((IpAddress)t).ToString());
				return pip;
			}

			if (obj.GetType().Equals(typeof(String)))
			{
				String ps = "";
				if (t.Type == SnmpSharpNet.SnmpConstants.SMI_STRING)
					ps = ((OctetString)t).ToString();
				return ps;
			}

			if (obj.GetType().Equals(typeof(byte[])))
			{
				byte[] pb = new byte[0];
				if (t.Type == SnmpSharpNet.SnmpConstants.SMI_STRING)
					pb = ((OctetString)t).ToArray();
				return pb;
			}


			// Any other template type yields null.
			return null;
		}

		/// <summary>
		/// Setzt Attribute aus packet heraus
		/// </summary>
		/// <param name="vb"></param>
		/// <returns>TRUE, when Data have been set</returns>
		protected virtual bool SnmpParseFromVb(Vb vb)
		{
			if (vb == null) return false;

			if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.3.1")) == 0)
			{
				ChassisId.Subtype = (int)SnmpConvFromPdu(vb.Value, ChassisId.Subtype);
				return true;
			}

			if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.3.2")) == 0)
			{
				ChassisId.Data = (byte[])SnmpConvFromPdu(vb.Value, ChassisId.Data);
				return true;
			}

			if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.3.7.1.1")) == 0)
			{
				int p_int32 = 0;
				p_int32 = (int)SnmpConvFromPdu(vb.Value, p_int32);

				// The last sub-identifier of the received OID is taken as the port index. A
				// binding for port 5 with value 3 updates the entry with Idx 5, or creates it
				// first, and sets its field to 3.
				if (PortId.Exists(x => x.Idx == vb.Oid[vb.Oid.Length - 1]))
					PortId.Find(x => x.Idx == vb.Oid[vb.Oid.Length - 1]).bIfIdx = p_int32;
				else
				{
					PortTlv new_port = new PortTlv(vb.Oid[vb.Oid.Length - 1]);
					new_port.bIfIdx = p_int32;
					PortId.Add(new_port);
				}
				return true;
			}

			if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.3.7.1.2")) == 0)
			{
				int p_int32 = 0;
				p_int32 = (int)SnmpConvFromPdu(vb.Value, p_int32);

				if (PortId.Exists(x => x.Idx == vb.Oid[vb.Oid.Length - 1]))
					PortId.Find(x => x.Idx == vb.Oid[vb.Oid.Length - 1]).Subtype = p_int32;
				else
				{
					PortTlv new_port = new PortTlv(vb.Oid[vb.Oid.Length - 1]);
					new_port.Subtype = p_int32;
					PortId.Add(new_port);
				}
				return true;
			}

			if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.3.7.1.3")) == 0)
			{
				// The 128-byte array only selects the byte[] branch of SnmpConvFromPdu and is
				// replaced by the returned array.
				byte[] p_bytes = new byte[128];
				p_bytes = (byte[])SnmpConvFromPdu(vb.Value, p_bytes);

				if (PortId.Exists(x => x.Idx == vb.Oid[vb.Oid.Length - 1]))
					PortId.Find(x => x.Idx == vb.Oid[vb.Oid.Length - 1]).Data = p_bytes;
				else
				{
					PortTlv new_port = new PortTlv(vb.Oid[vb.Oid.Length - 1]);
					new_port.Data = p_bytes;
					PortId.Add(new_port);
				}
				return true;
			}
			// Bindings with any other OID are ignored and leave the object unchanged.
			return false;
		}

		#region Attribute

		/// <summary>
		/// Chassis Id des lokalen MP
		/// </summary>
		public LldpTlv ChassisId
		{
			get { return chassisId; }
			set
			{
				if (chassisId == null) chassisId = new LldpTlv();
				chassisId = value;
			}
		}

		/// <summary>
		/// Port Liste des lokalen MP
		/// </summary>
		public List<PortTlv> PortId
		{
			get { return portId; }
		}

		#endregion

		#region interne Variable

		//TLV
		protected LldpTlv chassisId;
		private List<PortTlv> portId;

		#endregion
	}

}
