/*
 * Declares an empty AudioBaseConfig and an Ethernet audio config with receive and transmit
 * addresses and ports. Each property is stored through the base ReadProperty and WriteProperty,
 * keyed by the property expression.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class AudioBaseConfig : BaseConfig
    {
        public AudioBaseConfig()
            : base()
        { }
    }

    public class AudioEthV04Config : AudioBaseConfig
    {
        public IpAddr RxAddr { get => (IpAddr)ReadProperty(() => RxAddr); set => WriteProperty(() => RxAddr, value); }
        public IpAddr TxAddr { get => (IpAddr)ReadProperty(() => TxAddr); set => WriteProperty(() => TxAddr, value); }
        /// <summary>
        /// Port 0 is excluded; both ports must lie in 1 to 65535.
        /// </summary>
        [ValueMaxValue(65535), ValueMinValue(1)]
        public int RxPort { get => (int)ReadProperty(() => RxPort); set => WriteProperty(() => RxPort, value); }
        [ValueMaxValue(65535), ValueMinValue(1)]
        public int TxPort { get => (int)ReadProperty(() => TxPort); set => WriteProperty(() => TxPort, value); }

        public AudioEthV04Config()
            : base()
        { }
    }
}
