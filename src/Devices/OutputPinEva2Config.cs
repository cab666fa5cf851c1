/*
 * Holds an output pin's negation flag together with an IP address and a pin number (FromIp,
 * FromPin), the pin declared in the range 1 to 8, each kept through ReadProperty and
 * WriteProperty.
 */
namespace Rensatix.Devices
{
    internal class OutputPinEva2Config : OutputPinBaseConfig
    {
        public bool Negation
        {
            get { return (bool)ReadProperty(() => Negation); }
            set { WriteProperty(() => Negation, value); }
        }
        public IpAddr FromIp
        {
            get { return (IpAddr)ReadProperty(() => FromIp); }
            set { WriteProperty(() => FromIp, value); }
        }
        [Rensatix.Attributes.ValueMinValue(1)]
        [Rensatix.Attributes.ValueMaxValue(8)]
        public int FromPin
        {
            get { return (int)ReadProperty(() => FromPin); }
            set { WriteProperty(() => FromPin, value); }
        }
    }

}
