/*
 * Serial bus settings holding speed, data bits and stop bits. Each property stores and fetches its
 * value through ReadProperty and WriteProperty, keyed by a lambda that names the property itself.
 */
namespace Rensatix.Devices
{
    using Rensatix.Attributes;

    public class BusEipiConfig : BusBaseConfig
    {
        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }

        [ValueMinValue(5)]
        [ValueMaxValue(9)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }

        [ValueMinValue(1)]
        [ValueMaxValue(2)]
        public int StopBits
        {
            get { return (int)ReadProperty(() => StopBits); }
            set { WriteProperty(() => StopBits, value); }
        }
    }
}
