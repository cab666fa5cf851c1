/*
 * Adds a ring state value to the base ring status, held through the base property store.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class RingIxnerenStatus : RingBaseStatus
    {
        public RingIxnerenState Status
        {
            get { return (RingIxnerenState)ReadProperty(() => Status); }
            set { WriteProperty(() => Status, value); }
        }
    }
}
