/*
 * Holds one device's IP management settings: MAC, address, mask, gateway, the ICMP reply and IP
 * management switches, and two hidden boot and restart triggers. Every property reads and writes
 * through the IpBaseConfig property store.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class IpIxnerenConfig : IpBaseConfig
    {
        /// <summary>
        /// Mac is marked ValueReadOnly, yet its setter still writes through WriteProperty like the
        /// other properties.
        /// </summary>
        [ValueReadOnly]
        public MacAddr Mac
        {
            get { return (MacAddr)ReadProperty(() => Mac); }
            set { WriteProperty(() => Mac, value); }
        }
        public IpAddr Ip
        {
            get { return (IpAddr)ReadProperty(() => Ip); }
            set { WriteProperty(() => Ip, value); }
        }
        public IpMask Mask
        {
            get { return (IpMask)ReadProperty(() => Mask); }
            set { WriteProperty(() => Mask, value); }
        }
        public IpAddr Gw
        {
            get { return (IpAddr)ReadProperty(() => Gw); }
            set { WriteProperty(() => Gw, value); }
        }
        public bool IcmpReply
        {
            get { return (bool)ReadProperty(() => IcmpReply); }
            set { WriteProperty(() => IcmpReply, value); }
        }
        public bool IpManagement
        {
            get { return (bool)ReadProperty(() => IpManagement); }
            set { WriteProperty(() => IpManagement, value); }
        }
        /// <summary>
        /// DoBoot and DoRestart are both marked read-only and hidden from display, so they appear
        /// only as stored values.
        /// </summary>
        [ValueReadOnly, ValueDoNotDisplay]
        public bool DoBoot
        {
            get { return (bool)ReadProperty(() => DoBoot); }
            set { WriteProperty(() => DoBoot, value); }
        }
        [ValueReadOnly, ValueDoNotDisplay]
        public bool DoRestart
        {
            get { return (bool)ReadProperty(() => DoRestart); }
            set { WriteProperty(() => DoRestart, value); }
        }
    }
}
