// Stand-in for an Ixneren device, for the lab: the Selrovo bus list of the SNMP modes, as the program reads it
// (PgmSelrovoScan, SelrovoDeviceListForm): 38616.10.1.0 engine state (1 = on), 10.10.1.0 the number of bus devices,
// 10.10.2.1.3.<i> and 10.10.2.1.4.<i> the id and type code of device i (from 0). Values the program sets come first.
using System;
using System.Collections.Generic;
using SnmpSharpNet;

namespace IxnerenDevice
{
    class SelrovoBus
    {
        const string Selrovo = "1.3.6.1.4.1.38616.10.";

        readonly List<int[]> _devices = new List<int[]>();   // id, type

        /// <summary>
        /// --selrovo ID:TYPE,...: the bus devices in the order of the list, e.g. 1:0x01 (the root),140120001:0x30 (a D6).
        /// </summary>
        public void Add(string s)
        {
            foreach (string d in s.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] a = d.Split(':');
                if (a.Length != 2) throw new ArgumentException("--selrovo ID:TYPE,ID:TYPE...");
                _devices.Add(new[] { Num(a[0]), Num(a[1]) });
            }
        }

        public Dictionary<string, AsnType> Values()
        {
            Dictionary<string, AsnType> v = new Dictionary<string, AsnType>();
            if (_devices.Count == 0)
                return v;
            v[Selrovo + "1.0"] = new Integer32(1);
            v[Selrovo + "10.1.0"] = new Integer32(_devices.Count);
            for (int i = 0; i < _devices.Count; i++)
            {
                v[Selrovo + "10.2.1.3." + i] = new Integer32(_devices[i][0]);
                v[Selrovo + "10.2.1.4." + i] = new Integer32(_devices[i][1]);
            }
            return v;
        }

        static int Num(string s)
        {
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
        }
    }
}
