/*
 * Adds the Link, AnDone and Mdi flags to PortBasicStatus, each a bool stored through ReadProperty
 * and WriteProperty under its property name.
 */
namespace Rensatix.Devices
{
    public class PortTwistStatus : PortBasicStatus
    {
        public PortTwistStatus()
        {
        }

        public bool Link
        {
            // The getter unboxes the stored object, so a null or non-bool value makes the cast
            // throw.
            get { return (bool)ReadProperty(() => Link); }
            set { WriteProperty(() => Link, value); }
        }

        public bool AnDone
        {
            get { return (bool)ReadProperty(() => AnDone); }
            set { WriteProperty(() => AnDone, value); }
        }

        public bool Mdi
        {
            get { return (bool)ReadProperty(() => Mdi); }
            set { WriteProperty(() => Mdi, value); }
        }
    }
}
