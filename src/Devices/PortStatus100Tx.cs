/*
 * Adds a Speed reading of type PortSpeed100Tx to PortTwistStatus, stored under its property name.
 */
namespace Rensatix.Devices
{
    public class PortStatus100Tx : PortTwistStatus
    {
        public PortStatus100Tx()
        {
        }

        public PortSpeed100Tx Speed
        {
            get { return (PortSpeed100Tx)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }
    }
}
