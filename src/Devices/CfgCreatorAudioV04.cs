/*
 * Extends the base creator's config list with three audio configs. In SetConfigRW it binds the
 * channel and Ethernet configs' properties to PgmAudioVoipV04 objects through SetCfgRW. Dispatch
 * uses exact runtime type, so only these classes take the new branches; anything else, including
 * subclasses of them, goes to the base handler.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorAudioV04 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();
            l.Add(new AudioChV04Config());
            l.Add(new AudioEthV04Config());
            l.Add(new AudioFileV04Config());
            
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(AudioChV04Config)))
            {
                AudioChV04Config cc = (AudioChV04Config)c;

                // Each property is bound by lambda to its own code, and the channel settings use 1
                // to 5 in order.
                SetCfgRW(() => cc.Mode, new PgmAudioVoipV04(1));
                SetCfgRW(() => cc.Codec, new PgmAudioVoipV04(2));
                SetCfgRW(() => cc.Format, new PgmAudioVoipV04(3));
                SetCfgRW(() => cc.Level, new PgmAudioVoipV04(4));
                SetCfgRW(() => cc.Volume, new PgmAudioVoipV04(5));
            }
            else if (c.GetType().Equals(typeof(AudioEthV04Config)))
            {
                AudioEthV04Config cc = (AudioEthV04Config)c;

                SetCfgRW(() => cc.RxPort, new PgmAudioVoipV04(16));
                SetCfgRW(() => cc.TxPort, new PgmAudioVoipV04(17));
                SetCfgRW(() => cc.RxAddr, new PgmAudioVoipV04(32));
                SetCfgRW(() => cc.TxAddr, new PgmAudioVoipV04(48));
            }
            else if (c.GetType().Equals(typeof(AudioFileV04Config)))
            {
                // AudioFileV04Config is matched so it does not reach base.SetConfigRW, but none of
                // its properties is bound here.
                AudioFileV04Config cc = (AudioFileV04Config)c;
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
