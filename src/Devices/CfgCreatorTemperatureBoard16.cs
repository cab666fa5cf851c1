/*
 * Adds one temperature board status config and binds its Board value to PgmTemperature16, which
 * takes no index or field.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
	public class CfgCreatorTemperatureBoard16 : CfgCreator
	{
		public override List<BaseConfig> GetConfigs()
		{
			List<BaseConfig> bc = base.GetConfigs();
			bc.Add(new TemperatureBoardStatus());
			return bc;
		}

		protected override void SetConfigRW(BaseConfig c)
		{
			if (c.GetType().Equals(typeof(TemperatureBoardStatus)))
			{
				TemperatureBoardStatus bc = (TemperatureBoardStatus)c;
				SetCfgRW(() => bc.Board, new PgmTemperature16());
			}
			else
				base.SetConfigRW(c);
		}
	}
}
