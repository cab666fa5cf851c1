/*
 * Declares the typed BusMiniLan485V29Config bus settings and a creator that emits one indexed
 * config per bus. GetConfigs tags the new BusMiniLan485V99Config with the creator's Idx before
 * adding it. SetConfigRW then pairs each of its seven fields with a PgmBusSNMP descriptor built
 * from the same Idx, so the instance and its descriptors refer to one bus index.
 */
using System;
using System.Collections.Generic;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class BusMiniLan485V29Config : BusBaseConfig
    {
        public BusModeLan485MiniV29 Mode
        {
            get { return (BusModeLan485MiniV29)ReadProperty(() => Mode); }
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
        /// These attributes declare a range of 5 to 9 for DataBits. The getter unboxes the stored
        /// object to int, so a missing or non-int value throws.
        /// </summary>
        [ValueMaxValue(9)]
        [ValueMinValue(5)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }
    }


    public class CfgCreatorBusMiniLan485V99 : CfgCreatorIndex
    {
        public CfgCreatorBusMiniLan485V99(int idx) : base(idx)
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();
            BusMiniLan485V99Config c = new BusMiniLan485V99Config();

            c.Index = Idx;
            data.Add(c);

            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(BusMiniLan485V99Config)))
            {
                BusMiniLan485V99Config cc = (BusMiniLan485V99Config)c;
                SetCfgRW(() => cc.Mode, new PgmBusSNMP(typeof(BusModeLan485MiniV29),Idx));
                SetCfgRW(() => cc.Speed, new PgmBusSNMP(typeof(BusSpeed57k6), Idx));
                // ManualSpeed, DataBits and CheckTimeout use the overload with an extra number
                // (11, 3 and 6). The enum-typed fields pass only their type and Idx.
                SetCfgRW(()=>cc.ManualSpeed, new PgmBusSNMP(typeof(int), 11, Idx));
                SetCfgRW(() => cc.DataBits, new PgmBusSNMP(typeof(int), 3, Idx));
                SetCfgRW(() => cc.Parity, new PgmBusSNMP(typeof(BusParity), Idx));
                SetCfgRW(() => cc.StopBits, new PgmBusSNMP(typeof(BusStopBits), Idx));
                SetCfgRW(() => cc.CheckTimeout, new PgmBusSNMP(typeof(int), 6, Idx));
            }
            else base.SetConfigRW(c);
        }

    }
}
