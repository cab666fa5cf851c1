/*
 * Creates the trap config for one ring, given its index and name. GetConfigs appends a
 * RingTrapTableConfig. SetConfigRW stamps that config with the index and name and binds
 * StatusChanged to a PgmTrap protocol for the same index; other configs go to the base.
 */
using System;
using System.Collections.Generic;
using Rensatix.Devices;

namespace Rensatix.Devices
{
public class CfgCreatorTrapRing : CfgCreator
{
    public int MyIdx;
    public string MyName;

    public CfgCreatorTrapRing(int idx, string n)
    {
        MyIdx = idx;
        MyName = n;
    }

    public override List<BaseConfig> GetConfigs()
    {
        var lcs = base.GetConfigs();

        lcs.Add(new RingTrapTableConfig());

        return lcs;
    }


    protected override void SetConfigRW(BaseConfig c)
    {
        if (c.GetType().Equals(typeof(RingTrapTableConfig)))
        {
            var cc = (RingTrapTableConfig)c;
            cc.Index = MyIdx;
            cc.TrapName = MyName;
            SetCfgRW(() => cc.StatusChanged, new PgmTrap(4, MyIdx));
        }
        else
        {
            base.SetConfigRW(c);
        }
    }

}
}
