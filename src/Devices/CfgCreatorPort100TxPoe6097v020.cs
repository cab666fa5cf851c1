/*
 * Variant of the 100TX PoE port creator that supplies PortPoe2384Status and PortPoe2384V20Config
 * objects and binds the control flags to PgmRegSwitch objects at 0x1F.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    internal class CfgCreatorPort100TxPoe6097v020 : CfgCreatorPort100TxPoe6097
    {
        public CfgCreatorPort100TxPoe6097v020(int idx, int[] remap)
            : base(idx, remap) { }


        protected override PortPoeBaseStatus NewPoeStatus()
        {
            return new PortPoe2384Status();
        }


        protected override PortPoeBaseConfig NewPoeControl()
        {
            return new PortPoe2384V20Config();
        }


        protected override void SetConfigRW(BaseConfig c)
        {

            // Only this exact config type gets these bindings; anything else, subclasses included,
            // goes to the base creator.
            if (c.GetType().Equals(typeof(PortPoe2384V20Config)))
            {
                var cc = (PortPoe2384V20Config)c;
                cc.SetReadCache(false);
                // Each flag uses a block offset plus PortIndex (32, 16 and 0), so PortIndex 3
                // gives 35, 19 and 3.
                SetCfgRW(() => cc.IgnoreDiscovery, new PgmRegSwitch(0x1F, 32 + PortIndex, 0));
                SetCfgRW(() => cc.Enabled, new PgmRegSwitch(0x1F, 16 + PortIndex, 0));
                SetCfgRW(() => cc.DoRestart, new PgmRegSwitch(0x1F, 0 + PortIndex, 0));
            }
            else
                base.SetConfigRW(c);

        }
    }
}
