/*
 * Extends the inherited creator's config list with two audio configs and binds each of their
 * properties to a PgmAudioEvaV37 accessor with its own index. GetConfigs and SetConfigRW work as a
 * pair: SetConfigRW must recognise every type GetConfigs adds, and it hands all other types to the
 * base class.
 */
namespace Rensatix.Devices
{
    using System;
    using System.Collections.Generic;

    public class CfgCreatorAudioV37 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> cfgAll = base.GetConfigs();

            cfgAll.Add(new AudioStreamV37Config());
            cfgAll.Add(new AudioVolumeConfig());

            return cfgAll;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // The type must match exactly, so a subclass of AudioStreamV37Config would not match
            // here and would go to the base handler instead.
            if (c.GetType().Equals(typeof(AudioStreamV37Config)))
            {
                var cc = (AudioStreamV37Config)c;
                SetCfgRW(() => cc.Enabled, new PgmAudioEvaV37(0));
                SetCfgRW(() => cc.Mode, new PgmAudioEvaV37(1));
                SetCfgRW(() => cc.Codec, new PgmAudioEvaV37(4));
                SetCfgRW(() => cc.MultiIp, new PgmAudioEvaV37(2));
                SetCfgRW(() => cc.MultiPort, new PgmAudioEvaV37(3));
            }
            else if (c.GetType().Equals(typeof(AudioVolumeConfig)))
            {
                var cc = (AudioVolumeConfig)c;
                SetCfgRW(() => cc.VolumeLeft, new PgmAudioEvaV37(5));
                SetCfgRW(() => cc.VolumeRight, new PgmAudioEvaV37(6));
                SetCfgRW(() => cc.Gain, new PgmAudioEvaV37(7));
                SetCfgRW(() => cc.MaxGain, new PgmAudioEvaV37(8));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
