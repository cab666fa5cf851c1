/*
 * Binds the same Ezsin-all trap config as its base, with the same index, name and entry 3, but
 * through PgmTrap16.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapEzsinAll16 : CfgCreatorTrapEzsinAll
    {
        public CfgCreatorTrapEzsinAll16(int idx, string n)
            : base(idx, n)
        {
        }

        /// <summary>
        /// The base SetConfigRW is not reused for this type, so index and name are set again here.
        /// </summary>
        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(EzsinAllTrapTableConfig)))
            {
                EzsinAllTrapTableConfig cc = (EzsinAllTrapTableConfig)c;
                cc.Index = MyIdx;
                cc.TrapName = MyName;
                SetCfgRW(() => cc.Enabled, new PgmTrap16(3, MyIdx));
            }
            else base.SetConfigRW(c);
        }
    }
}
