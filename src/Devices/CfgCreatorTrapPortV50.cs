
/*
 * Creates one PortTrapTableConfigV50 per creator instance. It binds that config's link and
 * traffic-limit properties to PgmTrap objects, each carrying a code and the trap index given at
 * construction.
 */
namespace Rensatix.Devices
{
    public class CfgCreatorTrapPortV50 : CfgCreator
    {
        public CfgCreatorTrapPortV50(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }
        /// <summary>
        /// Set once by the constructor; copied into the config's Index and passed to every PgmTrap
        /// binding in SetConfigRW.
        /// </summary>
        public int MyIdx;
        public string MyName;

        public override System.Collections.Generic.List<BaseConfig> GetConfigs()
        {
            var result = base.GetConfigs();

            result.AddRange(new[]{
                new PortTrapTableConfigV50()
            });

            return result;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            var tp = c.GetType();

            if (tp.Equals(typeof(PortTrapTableConfigV50)))
            {
                var cc = (PortTrapTableConfigV50)c;
                // Index and TrapName are filled in before the bindings, so the config takes its
                // identity from the constructor arguments.
                cc.Index = MyIdx;
                cc.TrapName = MyName;
                SetCfgRW(() => cc.Link, new PgmTrap(0x10, MyIdx));
                SetCfgRW(() => cc.TotalIngressOverLimit, new PgmTrap(0x15, MyIdx));
                SetCfgRW(() => cc.TotalIngressUnderLimit, new PgmTrap(0x16, MyIdx));
                SetCfgRW(() => cc.TotalEgressOverLimit, new PgmTrap(0x17, MyIdx));
                SetCfgRW(() => cc.TotalEgressUnderLimit, new PgmTrap(0x18, MyIdx));
                SetCfgRW(() => cc.TotalIngressLimit, new PgmTrap(0x13, MyIdx));
                SetCfgRW(() => cc.TotalEgressLimit, new PgmTrap(0x14, MyIdx));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
