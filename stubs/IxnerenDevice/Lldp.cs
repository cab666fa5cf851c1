// Stand-in for an Ixneren device, for the lab: the LLDP tables of the SNMP modes (IEEE 802.1AB MIB,
// 1.3.111.2.802.1.1.13), made of the device's MAC and the neighbours it is started with, as the program
// reads them (LldpCableConnection.Get_LLDPLocTable / Get_LLDPRemTable, WorkspaceControl.CreateTopologyCables).
// Chassis ids are MAC addresses (subtype 4); port ids are the port number in one byte (subtype 7, local).
// Both tables are indexed by the local port number alone, so a walk stays inside a column.
using System;
using System.Collections.Generic;
using System.Linq;
using SnmpSharpNet;

namespace IxnerenDevice
{
    class Lldp
    {
        const string Loc = "1.3.111.2.802.1.1.13.1.3.";         // 1.0 chassis subtype, 2.0 chassis id, 7.1.{1,2,3}.<port>
        const string Rem = "1.3.111.2.802.1.1.13.1.4.1.1.";     // {2,5,6,7,8}.<port>: local port, chassis subtype/id, port subtype/id

        class Neighbour
        {
            public int LocalPort, RemotePort;
            public byte[] Mac;
        }

        readonly List<Neighbour> _neighbours = new List<Neighbour>();

        /// <summary>
        /// --lldp LOCALPORT=MAC/PORT: the neighbour's chassis (its --mac) and port seen on a local port.
        /// </summary>
        public void Add(string s)
        {
            string[] a = s.Split('=', '/');
            if (a.Length != 3) throw new ArgumentException("--lldp LOCALPORT=aa:bb:cc:dd:ee:ff/PORT");
            _neighbours.Add(new Neighbour
            {
                LocalPort = int.Parse(a[0]),
                Mac = a[1].Split(':', '-').Select(x => Convert.ToByte(x, 16)).ToArray(),
                RemotePort = int.Parse(a[2])
            });
        }

        /// <summary>
        /// The values of both tables; the local port table lists the ports with a neighbour.
        /// </summary>
        public Dictionary<string, AsnType> Values(byte[] mac)
        {
            Dictionary<string, AsnType> v = new Dictionary<string, AsnType>();
            v[Loc + "1.0"] = new Integer32(4);
            v[Loc + "2.0"] = new OctetString(mac);
            foreach (Neighbour x in _neighbours)
            {
                v[Loc + "7.1.1." + x.LocalPort] = new Integer32(x.LocalPort);
                v[Loc + "7.1.2." + x.LocalPort] = new Integer32(7);
                v[Loc + "7.1.3." + x.LocalPort] = new OctetString(new[] { (byte)x.LocalPort });
                v[Rem + "2." + x.LocalPort] = new Integer32(x.LocalPort);
                v[Rem + "5." + x.LocalPort] = new Integer32(4);
                v[Rem + "6." + x.LocalPort] = new OctetString(x.Mac);
                v[Rem + "7." + x.LocalPort] = new Integer32(7);
                v[Rem + "8." + x.LocalPort] = new OctetString(new[] { (byte)x.RemotePort });
            }
            return v;
        }
    }
}
