/*
 * Adds an audio stream config and an audio volume config to the list the base creator returns. For
 * each property of those two types, SetConfigRW passes SetCfgRW a lambda naming the property and a
 * PgmAudioEva built from a fixed index; any other config type goes to the base class.
 */
using System;
using System.Collections.Generic;

using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class CfgCreatorAudio : CfgCreator {
        public override List<BaseConfig> GetConfigs() {
            // Starts from the base list, so the base configs come first and the two audio configs
            // are appended after them.
            List<BaseConfig> rc = base.GetConfigs();

            rc.Add(new AudioStreamConfig());
            rc.Add(new AudioVolumeConfig());

            return rc;
        }

        protected override void SetConfigRW(BaseConfig c) {
            // Exact type comparison rather than "is": a subclass of AudioStreamConfig would not
            // match here and would fall through to the base class.
            if (c.GetType().Equals(typeof(AudioStreamConfig))) {
                AudioStreamConfig cc =(AudioStreamConfig)c;
                SetCfgRW(() => cc.Enabled, new PgmAudioEva(0));
                SetCfgRW(() => cc.Mode, new PgmAudioEva(1));
                SetCfgRW(() => cc.MultiIp, new PgmAudioEva(2));
                SetCfgRW(() => cc.MultiPort, new PgmAudioEva(3));
                SetCfgRW(() => cc.BytesPerFrame, new PgmAudioEva(10));
            } else if (c.GetType().Equals(typeof(AudioVolumeConfig))) {
                AudioVolumeConfig cc =(AudioVolumeConfig)c;
                // Volume settings use indexes 5 to 8, between the stream indexes 0 to 3 and 10.
                SetCfgRW(() => cc.VolumeLeft, new PgmAudioEva(5));
                SetCfgRW(() => cc.VolumeRight, new PgmAudioEva(6));
                SetCfgRW(() => cc.Gain, new PgmAudioEva(7));
                SetCfgRW(() => cc.MaxGain, new PgmAudioEva(8));
            } else
                base.SetConfigRW(c);
        }
    }
}
