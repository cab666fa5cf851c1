/*
 * Supplies configs for the bus and the modules on it, and binds their properties for reading and
 * writing. GetConfigs takes the list built by the base creator and appends a bus, lamp, IO
 * expander and IEC config. SetConfigRW then picks a branch by exact runtime type and ties each
 * property to a program object built from an enum member: PgmBusEipi for the first three types,
 * PgmEipiIec for the IEC config. Every other type goes on to the base implementation.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Rensatix.Devices
{
    class CfgCreatorBusEipi : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> configs;

            configs = base.GetConfigs();

            // Appended after the base configs, so the base entries keep their places at the front
            // of the list, in this order.
            configs.Add(new BusEipiConfig());
            configs.Add(new EipiLampConfig());
            configs.Add(new EipiIoExpanderConfig());
            configs.Add(new EipiIecBasicConfig());

            return configs;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // GetType().Equals matches only this exact class, so a class derived from any of these
            // configs skips every branch and reaches base.SetConfigRW.
            if (c.GetType().Equals(typeof(BusEipiConfig)))
            {
                BusEipiConfig cc = (BusEipiConfig)c;

                // Each call pairs the property picked by the lambda with the program object for
                // the enum member of the same setting.
                SetCfgRW(() => cc.Speed, new PgmBusEipi((int)PgmBusEipi.e.Speed));
                SetCfgRW(() => cc.DataBits, new PgmBusEipi((int)PgmBusEipi.e.DataBits));
                SetCfgRW(() => cc.StopBits, new PgmBusEipi((int)PgmBusEipi.e.StopBits));
            }
            else if (c.GetType().Equals(typeof(EipiLampConfig)))
            {
                EipiLampConfig cc = (EipiLampConfig)c;

                SetCfgRW(() => cc.StartTestTime, new PgmBusEipi((int)PgmBusEipi.e.BulbTestStartTime));
                SetCfgRW(() => cc.TestLength, new PgmBusEipi((int)PgmBusEipi.e.BulbTestLength));
            }
            else if (c.GetType().Equals(typeof(EipiIoExpanderConfig)))
            {
                EipiIoExpanderConfig cc = (EipiIoExpanderConfig)c;

                SetCfgRW(() => cc.Enabled, new PgmBusEipi((int)PgmBusEipi.e.E_Enabled));
                SetCfgRW(() => cc.Address, new PgmBusEipi((int)PgmBusEipi.e.E_Addr));
                SetCfgRW(() => cc.TotalInputs, new PgmBusEipi((int)PgmBusEipi.e.E_TotalInputs));
                SetCfgRW(() => cc.TotalOutputs, new PgmBusEipi((int)PgmBusEipi.e.E_TotalOutput));
                SetCfgRW(() => cc.TimeRead, new PgmBusEipi((int)PgmBusEipi.e.E_TimeRead));
                SetCfgRW(() => cc.TimeSave, new PgmBusEipi((int)PgmBusEipi.e.E_TimeSave));
                SetCfgRW(() => cc.InputNegation, new PgmBusEipi((int)PgmBusEipi.e.E_InputNegation));
                SetCfgRW(() => cc.OutputNegation, new PgmBusEipi((int)PgmBusEipi.e.E_OutputNegation));
            }
            else if (c.GetType().Equals(typeof(EipiIecBasicConfig)))
            {
                EipiIecBasicConfig cc = (EipiIecBasicConfig)c;

                // Enabled here maps to MasterEnable of PgmEipiIec, while the IO expander's Enabled
                // above maps to E_Enabled of PgmBusEipi.
                SetCfgRW(() => cc.Enabled, new PgmEipiIec((int)PgmEipiIec.e.MasterEnable));
                SetCfgRW(() => cc.AreaNumber, new PgmEipiIec((int)PgmEipiIec.e.AreaNumber));
                SetCfgRW(() => cc.ComponentNumber, new PgmEipiIec((int)PgmEipiIec.e.ComponentNumber));
                SetCfgRW(() => cc.TimeResend, new PgmEipiIec((int)PgmEipiIec.e.TimeResend));
                SetCfgRW(() => cc.Partner1, new PgmEipiIec((int)PgmEipiIec.e.Partner1));
                SetCfgRW(() => cc.Partner2, new PgmEipiIec((int)PgmEipiIec.e.Partner2));
                SetCfgRW(() => cc.Partner3, new PgmEipiIec((int)PgmEipiIec.e.Partner3));
                SetCfgRW(() => cc.Partner4, new PgmEipiIec((int)PgmEipiIec.e.Partner4));
                SetCfgRW(() => cc.Partner5, new PgmEipiIec((int)PgmEipiIec.e.Partner5));
                SetCfgRW(() => cc.Partner6, new PgmEipiIec((int)PgmEipiIec.e.Partner6));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
