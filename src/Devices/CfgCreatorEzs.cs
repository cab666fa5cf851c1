/*
 * Extends the base config creator with one input config for the index MyIdx: GetConfigs appends an
 * InputEzsConfig, and SetConfigRW, when handed that config, stamps the index and name and binds
 * its label and nine flags to device parameters. Every other config type goes to the base
 * implementation instead.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
   public class CfgCreatorEzs : CfgCreator
    {
       public int MyIdx;
       public String MyName;

       public CfgCreatorEzs(int idx, String n)
       {
           MyIdx = idx;
           MyName = n;
       }

       //EN        PGM_EZS, 1      "Enabled"
       //SaU       PGM_EZS, 16     "Sabotage + unlock"
       //RBaU      PGM_EZS, 17     "Low resistance"
       //CH        PGM_EZS, 18     "Normal state"
       //RA        PGM_EZS, 19     "High resistance"
       //AL        PGM_EZS, 20     "Alarm"
       //GL        PGM_EZS, 21     "Failure"
       //MA        PGM_EZS, 22     "Masking"
       //SaM       PGM_EZS, 23     "Sabotage + 0V"
       //LBL       PGM_STRING16, 3 "Label 1"

       public override List<BaseConfig> GetConfigs()
       {
           List<BaseConfig> a = base.GetConfigs();

           a.Add(new InputEzsConfig());

           return a;
       }

       protected override void SetConfigRW(BaseConfig c)
       {
           // An exact runtime type match, so a subclass of InputEzsConfig falls to the base class.
           if (c.GetType().Equals(typeof(InputEzsConfig)))
           {
               var cc = (InputEzsConfig)c;

               cc.Index = MyIdx;
               cc.EzsName = MyName;

               // Only the label uses a PgmString16; the nine flags use PgmEzs numbers 1 and 16
               // through 23, matching the table above, all with MyIdx as the second argument.
               SetCfgRW(() => cc.Label, new PgmString16(3, MyIdx));
               SetCfgRW(() => cc.Enabled, new PgmEzs(1, MyIdx));
               SetCfgRW(() => cc.SabotageShort, new PgmEzs(16, MyIdx));
               SetCfgRW(() => cc.LowResistance, new PgmEzs(17, MyIdx));
               SetCfgRW(() => cc.NormalState, new PgmEzs(18, MyIdx));
               SetCfgRW(() => cc.HighResistance, new PgmEzs(19, MyIdx));
               SetCfgRW(() => cc.Alarm, new PgmEzs(20, MyIdx));
               SetCfgRW(() => cc.Failure, new PgmEzs(21, MyIdx));
               SetCfgRW(() => cc.Masking, new PgmEzs(22, MyIdx));
               SetCfgRW(() => cc.SabotageGround, new PgmEzs(23, MyIdx));
           }
           else
           {
               base.SetConfigRW(c);
           }
       }
    }
}
