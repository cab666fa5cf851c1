/*
 * Appends six Eipi configuration objects after the base creator's own configs. When each object is
 * bound, its properties are mapped to PgmEipiVoip accessors identified by a setting number. The
 * numbers fall in separate blocks per object: radio 1 to 4 plus 1281 to 1284, communication times
 * 17 to 23, operating mode 33 and 34, back test 49 to 52, voice prompts 65 to 67, and phone 81 to
 * 100. A type that matches none of these exactly goes to the base class.
 */
namespace Rensatix.Devices {

	// Defines how to create configuration instances for EVA device
	public class CfgCreatorVoipEipi : CfgCreator
	{
		public override System.Collections.Generic.List<BaseConfig> GetConfigs()
		{
			System.Collections.Generic.List<BaseConfig> res = base.GetConfigs();
						
			// These come after every base config, and they appear in this fixed order in the
			// returned list.
			res.Add(new EipiRadioConfig());
			res.Add(new EipiCommTimeConfig());
			res.Add(new EipiOpModeConfig());
			res.Add(new EipiBackTestConfig());
			res.Add(new EipiVoicePromptConfig());
			res.Add(new EipiPhoneConfig());
			
			return res;
		}

		protected override void SetConfigRW(BaseConfig c) 
		{
			// Each test compares exact runtime types, so the order of the branches does not matter
			// and a derived class of any of these configs would fall through to the base.
			if (c.GetType().Equals(typeof(EipiRadioConfig))) {
				EipiRadioConfig cc = (EipiRadioConfig)c;
				SetCfgRW(() => cc.Enabled, new PgmEipiVoip(1));
				SetCfgRW(() => cc.IpMulticast, new PgmEipiVoip(4));
				// The four RTP ports use the consecutive numbers 1281 to 1284, well apart from the
				// other radio settings at 1 to 4.
				SetCfgRW(() => cc.RtpPort1, new PgmEipiVoip(1281));
				SetCfgRW(() => cc.RtpPort2, new PgmEipiVoip(1282));
				SetCfgRW(() => cc.RtpPort3, new PgmEipiVoip(1283));
				SetCfgRW(() => cc.RtpPort4, new PgmEipiVoip(1284));
				SetCfgRW(() => cc.OutputChannel, new PgmEipiVoip(2));
				SetCfgRW(() => cc.Volume, new PgmEipiVoip(3));
				return;
			} else if (c.GetType().Equals(typeof(EipiCommTimeConfig))) {
				EipiCommTimeConfig cc = (EipiCommTimeConfig)c;
				SetCfgRW(() => cc.CallManagerResponse, new PgmEipiVoip(17));
				SetCfgRW(() => cc.RingingMax, new PgmEipiVoip(18));
				SetCfgRW(() => cc.CallConnectionMax, new PgmEipiVoip(19));
				SetCfgRW(() => cc.VoiceTimeout, new PgmEipiVoip(20));
				SetCfgRW(() => cc.Redial, new PgmEipiVoip(21));
				SetCfgRW(() => cc.MaxCmTimeout, new PgmEipiVoip(22));
				SetCfgRW(() => cc.IncommingCallResponse, new PgmEipiVoip(23));
			} else if (c.GetType().Equals(typeof(EipiOpModeConfig))) {
				EipiOpModeConfig cc = (EipiOpModeConfig)c;
				SetCfgRW(() => cc.CallTerminated, new PgmEipiVoip(33));
				SetCfgRW(() => cc.CallAutoResponse, new PgmEipiVoip(34));
			} else if (c.GetType().Equals(typeof(EipiBackTestConfig))) {
				EipiBackTestConfig cc = (EipiBackTestConfig)c;
				SetCfgRW(() => cc.Enabled, new PgmEipiVoip(49));
				SetCfgRW(() => cc.StartHour, new PgmEipiVoip(50));
				SetCfgRW(() => cc.OffsetMinute, new PgmEipiVoip(51));
				SetCfgRW(() => cc.MultiPartD, new PgmEipiVoip(52));
			} else if (c.GetType().Equals(typeof(EipiVoicePromptConfig))) {
				EipiVoicePromptConfig cc = (EipiVoicePromptConfig)c;
				SetCfgRW(() => cc.Enabled, new PgmEipiVoip(65));
				SetCfgRW(() => cc.ConnSetupEnabled, new PgmEipiVoip(66));
				SetCfgRW(() => cc.ConnFailEnabled, new PgmEipiVoip(67));
			} else if (c.GetType().Equals(typeof(EipiPhoneConfig))) {
				EipiPhoneConfig cc = (EipiPhoneConfig)c;
				SetCfgRW(() => cc.Enabled, new PgmEipiVoip(97));
				// The numbers here do not follow property order: PhoneName is 100, ActiveManager
				// 98 and RtpPort 99.
				SetCfgRW(() => cc.PhoneName, new PgmEipiVoip(100));
				SetCfgRW(() => cc.ActiveManager, new PgmEipiVoip(98));
				SetCfgRW(() => cc.RtpPort, new PgmEipiVoip(99));
				// These settings share names with the radio config's OutputChannel and Volume but
				// map to 86 and 81 rather than 2 and 3, so the two objects control separate device
				// settings.
				SetCfgRW(() => cc.OutputChannel, new PgmEipiVoip(86));
				SetCfgRW(() => cc.Volume, new PgmEipiVoip(81));
				SetCfgRW(() => cc.Gain, new PgmEipiVoip(82));
			} else {
				base.SetConfigRW(c);
			}
		}

	} // END class

}
