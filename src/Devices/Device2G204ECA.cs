/*
 * Device2G204ECB variant whose config list, from version 22 on, replaces the inherited bus config
 * with an ECA bus switch config chosen by version.
 */
namespace Rensatix.Devices
{
    using System.Linq;

    // 2G-2.0.4.ECA: the ports of the ECB, with the ECA serial bus
    public class Device2G204ECA : Device2G204ECB
    {
        public Device2G204ECA()
        {
        }

        public Device2G204ECA(int v)
            : base(v)
        {
        }

        public Device2G204ECA(int v, string con)
            : base(v, con)
        {
        }

        public Device2G204ECA(int v, Connection con)
            : base(v, con)
        {
        }

        protected override void InitConfig()
        {
            base.InitConfig();

            // Below version 22 the configuration built by the base class is kept as it is.
            if (Version >= 22)
            {
                // Single throws unless the base added exactly one BusBaseConfig, so this removal
                // depends on base.InitConfig running first.
                Configs.Remove(Configs.OfType<BusBaseConfig>().Single());

                // For example, Version 23 takes the V22 creator, and Version 24 or above takes the
                // V24 creator.
                if (Version >= 24)
                {
                    CfgCreatorBusSwitchEcaV24 cfgBus1 = new CfgCreatorBusSwitchEcaV24();
                    AddFromCreator(cfgBus1);
                }
                else
                {
                    CfgCreatorBusSwitchEcaV22 cfgBus1 = new CfgCreatorBusSwitchEcaV22();
                    AddFromCreator(cfgBus1);
                }
            }
        }
    }
}
