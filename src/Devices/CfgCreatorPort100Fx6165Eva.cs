/*
 * Port creator built on the 6097 port creator that hands out a PortStatus100Fx status and returns
 * null for the ATU, VLAN and statistics configs. It binds the status's Link property to a register
 * read whose address depends on the port's offset.
 */
using Rensatix.Attributes;
using Rensatix.Devices;

namespace Rensatix.Devices
{

    public class CfgCreatorPort100Fx6165Eva : CfgCreatorPort6097
    {
        public CfgCreatorPort100Fx6165Eva(int idx, int[] remap)
            : base(idx, remap)
        {
        }

        protected override PortBaseStatus NewStatus()
        {
            // fake
            return new PortStatus100Fx();
        }

        protected override PortAtuBaseConfig NewAtu()
        {
            return null;
        }

        protected override PortVlanBaseConfig NewVlan()
        {
            return null;
        }
        protected override PortStatsBaseStatus NewStats()
        {
            return null;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            var tp = c.GetType();

            if (tp.Equals(typeof(PortStatus100Fx)))
            {
                var cc = (PortStatus100Fx)c;
                cc.SetReadCache(false);
                // The register number is 0x10 plus GetPortOffset(PortIndex), so an offset of 2
                // gives 0x12.
                SetCfgRW(() => cc.Link, new PgmRegSwitchEva(0x10 + GetPortOffset(this.PortIndex), 0, 11)); // READ only
            }
            else
                base.SetConfigRW(c);
        }
    }
}
