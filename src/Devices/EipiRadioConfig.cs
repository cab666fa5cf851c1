/*
 * Holds a radio endpoint's enable flag, multicast address, four RTP ports, output channel and
 * volume. Every value is stored and fetched through the base class's ReadProperty and
 * WriteProperty, keyed by a lambda naming the property, and cast back to its declared type.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class EipiRadioConfig : EipiBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public IpAddr IpMulticast
        {
            get { return (IpAddr)ReadProperty(() => IpMulticast); }
            set { WriteProperty(() => IpMulticast, value); }
        }

        /// <summary>
        /// Each of the four RTP ports carries the same 1..65535 bounds on its own; nothing here
        /// compares them, so two ports may hold the same number.
        /// </summary>
        [ValueMinValue(1)]
        [ValueMaxValue(65535)]
        public int RtpPort1
        {
            get { return (int)ReadProperty(() => RtpPort1); }
            set { WriteProperty(() => RtpPort1, value); }
        }

        [ValueMinValue(1)]
        [ValueMaxValue(65535)]
        public int RtpPort2
        {
            get { return (int)ReadProperty(() => RtpPort2); }
            set { WriteProperty(() => RtpPort2, value); }
        }

        [ValueMinValue(1)]
        [ValueMaxValue(65535)]
        public int RtpPort3
        {
            get { return (int)ReadProperty(() => RtpPort3); }
            set { WriteProperty(() => RtpPort3, value); }
        }

        [ValueMinValue(1)]
        [ValueMaxValue(65535)]
        public int RtpPort4
        {
            get { return (int)ReadProperty(() => RtpPort4); }
            set { WriteProperty(() => RtpPort4, value); }
        }

        /// <summary>
        /// OutputChannel has no range attributes; its values come from the AudioChannel type.
        /// </summary>
        public AudioChannel OutputChannel
        {
            get { return (AudioChannel)ReadProperty(() => OutputChannel); }
            set { WriteProperty(() => OutputChannel, value); }
        }

        /// <summary>
        /// Volume is bounded 0..100 inclusive, so 100 is allowed and 101 is not.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(100)]
        public int Volume
        {
            get { return (int)ReadProperty(() => Volume); }
            set { WriteProperty(() => Volume, value); }
        }



    }
}
