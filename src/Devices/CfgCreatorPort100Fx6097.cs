/*
 * Port creator that builds a PortStatus100Fx status. For that type it stops cache reading and
 * binds Link to a switch register bit. Other configs use the 6097 base creator.
 */
using System;
namespace Rensatix.Devices
{
	/// <summary>
	/// EXOSやバックボーンのポート機能クラス
	/// </summary>
	public class CfgCreatorPort100Fx6097 : CfgCreatorPort6097
    {
        public CfgCreatorPort100Fx6097(int idx, int[] remap) : base(idx, remap) { }

        protected override PortBaseStatus NewStatus()
		{
			return new PortStatus100Fx();
		}

        protected override void SetConfigRW(BaseConfig c)
        {

            if (c.GetType().Equals(typeof(PortStatus100Fx)))
            {

                // The Link register address is 0x10 plus the port offset; for example, an offset
                // of 5 gives register 0x15.
                var cc = (PortStatus100Fx)c;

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
