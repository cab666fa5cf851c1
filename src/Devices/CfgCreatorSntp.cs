/*
 * Extends the base creator's configuration list with one SntpConfig and binds each of its six
 * settings to a PgmSntpEva accessor numbered 0 to 5. Any other config type is handed to the base
 * class.
 */
namespace Rensatix.Devices {

	// Defines how to create configuration instances for EVA device
	public class CfgCreatorSntp : CfgCreator
	{
		public override System.Collections.Generic.List<BaseConfig> GetConfigs()
		{
			System.Collections.Generic.List<BaseConfig> res = base.GetConfigs();
			res.Add(new SntpConfig());
			return res;
		}

		protected override void SetConfigRW(BaseConfig c)
		{
			// The match is on the exact runtime type, so a subclass of SntpConfig would not take
			// this branch and would go to the base mapping instead.
			if (c.GetType().Equals(typeof(SntpConfig))) {
				SntpConfig cc = (SntpConfig)c;
				SetCfgRW(() => cc.Enabled, new PgmSntpEva(0));
				SetCfgRW(() => cc.NtpAddress1, new PgmSntpEva(1));
				SetCfgRW(() => cc.NtpAddress2, new PgmSntpEva(2));
				SetCfgRW(() => cc.TimeReqInterval, new PgmSntpEva(3));
				SetCfgRW(() => cc.TimeZoneOffset, new PgmSntpEva(4));
				SetCfgRW(() => cc.DaylightSaving, new PgmSntpEva(5));
			} else {
				base.SetConfigRW(c);
			}
		}
	}

		
} // namespace Rensatix.Devices
