/*
 * Holds VirtualLan485 settings as element properties: receive and transmit segment numbers, one
 * receive address and five transmit addresses, all kept in the Element base's property store. It
 * also carries a LanIo object in a plain field, which the property grid does not show and XML
 * serialization skips.
 */
using System.Windows.Forms;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Linq.Expressions;
using Rensatix.Settings;

using System.Resources;

using Process = System.Diagnostics.Process;
using Rensatix.Attributes;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Rensatix.Controls;
using LAN_IO;

namespace Rensatix.Elements
{
    public class VirtualLan485Element : Element
    {
        /// <summary>
        /// Kept in a plain field rather than in the property store, so it is not part of the
        /// element's stored properties.
        /// </summary>
        LanIo lanIo;

        public VirtualLan485Element()
        {
            // New elements use segment 1 in both directions. The receive address and the first
            // transmit address default to two multicast group addresses, and the other four
            // transmit addresses start all-zero.
            RxSegment = 1;
            TxSegment = 1;

            RxIpAddress = "239.192.168.1";
            TxIpAddress1 = "239.192.168.2";
            TxIpAddress2 = "0.0.0.0";
            TxIpAddress3 = "0.0.0.0";
            TxIpAddress4 = "0.0.0.0";
            TxIpAddress5 = "0.0.0.0";

            Name = Resources.TextStrings.VirtualLan485Element;
        }

        public Int32 RxSegment
        {
            get { return (Int32)ReadProperty(() => RxSegment); }
            set { WriteProperty(() => RxSegment, value); }
        }

        public Int32 TxSegment
        {
            get { return (Int32)ReadProperty(() => TxSegment); }
            set { WriteProperty(() => TxSegment, value); }
        }

        /// <summary>
        /// Addresses are stored as plain strings, and nothing here checks their format.
        /// </summary>
        public String RxIpAddress
        {
            get { return (String)ReadProperty(() => RxIpAddress); }
            set { WriteProperty(() => RxIpAddress, value); }
        }
        public String TxIpAddress1
        {
            get { return (String)ReadProperty(() => TxIpAddress1); }
            set { WriteProperty(() => TxIpAddress1, value); }
        }
        public String TxIpAddress2
        {
            get { return (String)ReadProperty(() => TxIpAddress2); }
            set { WriteProperty(() => TxIpAddress2, value); }
        }
        public String TxIpAddress3
        {
            get { return (String)ReadProperty(() => TxIpAddress3); }
            set { WriteProperty(() => TxIpAddress3, value); }
        }
        public String TxIpAddress4
        {
            get { return (String)ReadProperty(() => TxIpAddress4); }
            set { WriteProperty(() => TxIpAddress4, value); }
        }
        public String TxIpAddress5
        {
            get { return (String)ReadProperty(() => TxIpAddress5); }
            set { WriteProperty(() => TxIpAddress5, value); }
        }

        /// <summary>
        /// Browsable(false) hides it from the property grid, and XmlIgnore keeps XmlSerializer from
        /// writing it.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public LanIo LanIo 
        {
            get { return this.lanIo; }
            set { this.lanIo = value; }
        }
    }
}
