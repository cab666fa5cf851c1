using Rensatix.Devices;
using System;
using System.ComponentModel;

namespace Rensatix.Forms
{
    // A device found on the network: one row of the device search grid.
    public class EthernetIxnerenDevice : ICloneable
    {
        public string IpAddress { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Serial { get; set; }

        public string Firmware { get; set; }

        public string SNMP { get; set; }

        /// <summary>
        /// Set by the search form when exactly one project element has this IP.
        /// </summary>
        public bool InProject { get; set; }

        // the IP is reachable through a local interface
        [Browsable(false)]
        public bool ValidIf { get; set; }

        [Browsable(false)]
        public DeviceIxneren Device { get; set; }

        [Browsable(false)]
        public ProductIxneren Product { get; set; }

        [Browsable(false)]
        public ProductDetailIxneren Detail { get; set; }

        /// <summary>
        /// Shallow copy: reference-type members such as Device are shared, so a change to that
        /// object shows through both copies.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
