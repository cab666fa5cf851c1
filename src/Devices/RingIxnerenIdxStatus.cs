/*
 * Adds one ring state property, read and written through the base property store.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class RingIxnerenIdxStatus : RingBaseIdxStatus {

        public RingIxnerenState Status {
            get { return (RingIxnerenState)this.ReadProperty(() => Status); }
            set { this.WriteProperty(() => Status, value); }
        }
    }
}
