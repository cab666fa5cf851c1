/*
 * Emits an OutputRemapEvaConfig and pairs ReceiveTimeout and Negation with PgmOutputEva
 * descriptors numbered 0 and 1. Any other config goes to the base creator.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorOutputRemapEva : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data = base.GetConfigs();

            data.Add(new OutputRemapEvaConfig());

            return data;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(OutputRemapEvaConfig)))
            {
                OutputRemapEvaConfig cc = (OutputRemapEvaConfig)c;
                // The numbers 0 and 1 are the only thing that distinguishes these two descriptors.
                SetCfgRW(() => cc.ReceiveTimeout, new PgmOutputEva(0));
                SetCfgRW(() => cc.Negation, new PgmOutputEva(1));
            }
            else base.SetConfigRW(c);
        }
    }
}
