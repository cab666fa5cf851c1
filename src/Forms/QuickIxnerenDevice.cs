/*
 * Holds one device's details as plain get/set properties: six strings for address, name,
 * description, serial, firmware and SNMP, plus references to linked device, product and detail
 * objects.
 */
using Rensatix.Devices;
using System;
using System.ComponentModel;

namespace Rensatix.Forms
{
    public class QuickIxnerenDevice : ICloneable
    {
        string ipAddress;
        string name;
        string description;
        string serial;
        string firmware;
        string snmp;
        DeviceIxneren deviceIxneren;
        ProductIxneren productIxneren;
        ProductDetailIxneren productDetailIxneren;

        public string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        public string Firmware
        {
            get { return firmware; }
            set { firmware = value; }
        }

        public string SNMP
        {
            get { return snmp; }
            set { snmp = value; }
        }

        /// <summary>
        /// Device, Product and Detail are all hidden from property browsers such as PropertyGrid,
        /// so only the six string fields appear there for editing.
        /// </summary>
        [Browsable(false)]
        public DeviceIxneren Device
        {
            get { return deviceIxneren; }
            set { deviceIxneren = value; }
        }

        [Browsable(false)]
        public ProductIxneren Product
        {
            get { return productIxneren; }
            set { productIxneren = value; }
        }

        [Browsable(false)]
        public ProductDetailIxneren Detail
        {
            get { return productDetailIxneren; }
            set { productDetailIxneren = value; }
        }

        public object Clone()
        {
            // A shallow copy. The strings are immutable, so sharing them does no harm, but Device,
            // Product and Detail still point at the same objects as the original, so changes made
            // to those objects show through both copies.
            return this.MemberwiseClone();
        }
    }
}
