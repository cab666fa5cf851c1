/*
 * Port creator for a 1000X port that builds a PortStatus1000X status. For that status type it
 * turns cache reading off and binds Link to a switch register bit. Every other config goes to the
 * 6097 base creator.
 */
using System;

namespace Rensatix.Devices
{
    public class CfgCreatorPort1000X6097 : CfgCreatorPort6097
    {
        public CfgCreatorPort1000X6097(int idx, int[] remap) : base(idx, remap) { }

        protected override PortBaseStatus NewStatus()
        {
            return new PortStatus1000X();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(PortStatus1000X)))
            {
                // The Link register is 0x10 plus GetPortOffset(PortIndex), so an offset of 3 reads
                // register 0x13.
                PortStatus1000X cc = (PortStatus1000X)c;


                // 6097はリンクアップステータスのキャッシュを読まない
                cc.SetReadCache(false);

                //リンク状態は毎回ハード上読み直し
                SetCfgRW(() => cc.Link, new PgmRegSwitch(0x10 + GetPortOffset(PortIndex), 0, 11));  // register 32-47
            }
            else
            {
                base.SetConfigRW(c);
            }
        }

    }
}
