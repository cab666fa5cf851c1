/*
 * Adds a Speed reading of type PortSpeed1000T to PortTwistStatus, stored under its property name.
 */
namespace Rensatix.Devices
{
    public class PortStatus1000T : PortTwistStatus
    {
        public PortStatus1000T()
        {
        }

        public PortSpeed1000T Speed
        {
            get { return (PortSpeed1000T)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }
    }
}
