/*
 * Variant of Device200MAdam2 that differs only in returning 8 for TotalInOut; all constructors
 * pass through to the base.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class Device200MAdam8 : Device200MAdam2 {

        public Device200MAdam8() : base() { }

        public Device200MAdam8(int v) : base(v) { }

        public Device200MAdam8(int v, string con) : base(v, con) { }

        public Device200MAdam8(int v, Connection con) : base(v, con) { }

        protected override int TotalInOut {
            get { return 8; }
        }
    }
}
