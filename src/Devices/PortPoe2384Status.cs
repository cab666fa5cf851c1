/*
 * Port status with an Active flag and Voltage, Current and Temperature readings, each stored
 * through ReadProperty and WriteProperty under its property name.
 */
namespace Rensatix.Devices
{
    public class PortPoe2384Status : PortPoeBaseStatus
    {
        public PortPoe2384Status()
        {
        }

        public bool Active
        {
            get { return (bool)ReadProperty(() => Active); }
            set { WriteProperty(() => Active, value); }
        }

        public decimal Voltage
        {
            // Each getter unboxes, so the stored objects must be decimal here. An int or double
            // would make the cast throw.
            get { return (decimal)ReadProperty(() => Voltage); }
            set { WriteProperty(() => Voltage, value); }
        }

        public decimal Current
        {
            get { return (decimal)ReadProperty(() => Current); }
            set { WriteProperty(() => Current, value); }
        }

        public decimal Temperature
        {
            get { return (decimal)ReadProperty(() => Temperature); }
            set { WriteProperty(() => Temperature, value); }
        }
    }
}
