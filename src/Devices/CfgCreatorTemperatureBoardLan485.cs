/*
 * Appends a temperature status object to the base config list and binds its Board property to a
 * PgmTemperatureLan485 handler; every other config type is passed to the base SetConfigRW.
 */
using System;
using System.Collections.Generic;
using Rensatix;

namespace Rensatix.Devices
{
	public class CfgCreatorTemperatureBoardLan485: CfgCreator
	{
		public override List<BaseConfig> GetConfigs ()
		{
			List<BaseConfig> configs = base.GetConfigs ();
            configs.Add(new TemperatureBoardStatus());
			return configs;
		}

		protected override void SetConfigRW (BaseConfig c)
		{
			if (c.GetType ().Equals (typeof(TemperatureBoardStatus))) {
                TemperatureBoardStatus cc = (TemperatureBoardStatus)c;
                SetCfgRW(() => cc.Board, new PgmTemperatureLan485());
			}  else {
				base.SetConfigRW (c);
			}
		}
	}
}
