/*
 * Device200MEva2 variant whose only change is that TotalInOut reports eight; all four constructors
 * forward their arguments to the base.
 */
namespace Rensatix.Devices
{
    public class Device200MEva8 : Device200MEva2
    {
        public Device200MEva8() { }

        public Device200MEva8(int v) : base(v) { }

        public Device200MEva8(int v, string con) : base(v, con) { }

        public Device200MEva8(int v, Connection con) : base(v, con) { }

        protected override int TotalInOut { get { return 8; } }
    }
}
