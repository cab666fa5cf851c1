/*
 * Declares this config's settings as typed properties that hold no fields: each getter and setter
 * passes a lambda naming the property to the inherited ReadProperty or WriteProperty, which keep
 * the value. Getters cast what comes back, so the stored value must already have the property's
 * type.
 */
using System;
using Rensatix.Attributes;
using Rensatix.Settings;


namespace Rensatix.Devices
{
    public class EthernetMiniLan485V31Config : EthernetBaseConfig
    {
        /// <summary>
        /// The range 0 to 65000 is declared through attributes, not checked in this setter.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(65000)]
        public Int32 TcpPortBus
        {
            get { return (Int32)ReadProperty(() => TcpPortBus); }
            set { WriteProperty(() => TcpPortBus, value); }
        }

        [ValueMinValue(0)]
        [ValueMaxValue(65000)]
        public Int32 TcpClientPort
        {
            get { return (Int32)ReadProperty(() => TcpClientPort); }
            set { WriteProperty(() => TcpClientPort, value); }
        }

        /// <summary>
        /// Typed as IpAddr, not the System.Net IPAddress used by IpValueControl.
        /// </summary>
        public IpAddr TcpClientIp
        {
            get { return (IpAddr)ReadProperty(() => TcpClientIp); }
            set { WriteProperty(() => TcpClientIp, value); }
        }

        public IpAddr RxBusAddr
        {
            get { return (IpAddr)ReadProperty(() => RxBusAddr); }
            set { WriteProperty(() => RxBusAddr, value); }
        }

        /// <summary>
        /// The five transmit addresses are separate properties, each stored under its own name.
        /// </summary>
        public IpAddr TxBusAddr1
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr1); }
            set { WriteProperty(() => TxBusAddr1, value); }
        }

        public IpAddr TxBusAddr2
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr2); }
            set { WriteProperty(() => TxBusAddr2, value); }
        }

        public IpAddr TxBusAddr3
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr3); }
            set { WriteProperty(() => TxBusAddr3, value); }
        }

        public IpAddr TxBusAddr4
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr4); }
            set { WriteProperty(() => TxBusAddr4, value); }
        }

        public IpAddr TxBusAddr5
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr5); }
            set { WriteProperty(() => TxBusAddr5, value); }
        }
    }
}
