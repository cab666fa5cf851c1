/*
 * Rebinds the digital input trap config of CfgCreatorTrapDigin to PgmTrap16, using the index and
 * name held by the base creator.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapDigin16 : CfgCreatorTrapDigin
    {
        public CfgCreatorTrapDigin16(int idx, string n)
            : base(idx, n)
        {
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(DiginTrapTableConfig)))
            {
                DiginTrapTableConfig cc = (DiginTrapTableConfig)c;
                cc.Index = MyIdx;
                cc.TrapName = MyName;
                // The entry is always the DIGIN1 enable value; the input is selected by MyIdx in
                // the second argument.
                SetCfgRW(() => cc.Enabled, new PgmTrap16((int)Rensatix.Selrovo.PgmDigInTrapIdx.PGM_DIGIN_TRAP_DIGIN1_EN, MyIdx));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
