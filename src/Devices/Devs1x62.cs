/*
 * Declares two trap settings, each property kept through ReadProperty and WriteProperty. The first
 * is a temperature trap with an enable flag and a limit. The second is a destination entry with an
 * IP address, a port and a user name.
 */
using System;
namespace Rensatix.Devices
{
    public class TemperatureTrapConfig : TrapBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        /// <summary>
        /// Limit is an integer carrying one decimal place by its attributes, so a step of 10 moves
        /// by 1.0 and the top value 999 stands for 99.9.
        /// </summary>
        [Rensatix.Attributes.ValueDecimalPoint(1)]
        [Rensatix.Attributes.ValueIncValue(10)]
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(999)]
        public int Limit
        {
            get { return (int)ReadProperty(() => Limit); }
            set { WriteProperty(() => Limit, value); }
        }

    }

    public class DstIpTrapConfig : TrapTableBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }
        public IpAddr DstIp
        {
            get { return (IpAddr)ReadProperty(() => DstIp); }
            set { WriteProperty(() => DstIp, value); }
        }
        public int DstPort
        {
            get { return (int)ReadProperty(() => DstPort); }
            set { WriteProperty(() => DstPort, value); }
        }
        public String Username
        {
            get { return (String)ReadProperty(() => Username); }
            set { WriteProperty(() => Username, value); }
        }

    }

}
