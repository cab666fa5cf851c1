/*
 * Defines typed settings for the RSE V22 switch bus and the creator that emits and binds them.
 * GetConfigs appends a single BusSwitchRseV22Config. SetConfigRW pairs Mode, DevExpcMap and Speed
 * with PgmGlobal20 descriptors chosen only by value type, and pairs DataBits with a PgmGlobal
 * keyed by 5. Other config types are left to the base class.
 */
using System;
using System.Collections.Generic;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    class BusSwitchRseV22Config : BusBaseConfig
    {
        public BusModeSwitchRseV22 Mode
        {
            get { return (BusModeSwitchRseV22)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }

        public BusDevExpcMap DevExpcMap
        {
            get { return (BusDevExpcMap)ReadProperty(() => DevExpcMap); }
            set { WriteProperty(() => DevExpcMap, value); }
        }

        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }

        /// <summary>
        /// The attributes declare 5 to 9 as the allowed range for DataBits.
        /// </summary>
        [ValueMaxValue(9)]
        [ValueMinValue(5)]
        public int DataBits
        {
            get { return (int) ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }
    }


    public class CfgCreatorBusRseV22 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data = base.GetConfigs();

            data.Add(new BusSwitchRseV22Config());

            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // Only the exact runtime type matches. Anything else, including subclasses, goes to
            // base.SetConfigRW.
            if (c.GetType().Equals(typeof(BusSwitchRseV22Config)))
            {
                BusSwitchRseV22Config cc = (BusSwitchRseV22Config)c;
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchRseV22)));
                SetCfgRW(() => cc.DevExpcMap, new PgmGlobal20(typeof(BusDevExpcMap)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
            }
            else base.SetConfigRW(c);
        }

    }
}
