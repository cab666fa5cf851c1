/*
 * Pin creator that supplies a RemapRingIo2Config and binds its five remap properties to PgmRemap
 * handlers addressed by Exp, Pin and a field number; other configs go to the base.
 */
using System;

namespace Rensatix.Devices
{
	public class CfgCreatorRemapRinIo2 : CfgCreatorPin
	{
        public CfgCreatorRemapRinIo2(int idx, int exp, int pin) : base(idx, exp, pin)
        {

        }

		protected override PinBaseConfig NewPinConfig ()
		{
			return new RemapRingIo2Config ();
		}
		protected override void SetConfigRW (BaseConfig c)
		{
			if (c.GetType().Equals( typeof(RemapRingIo2Config) )) {
				RemapRingIo2Config rc = (RemapRingIo2Config)c;
				SetCfgRW (() => rc.OutputDevices, new PgmRemap (this.Exp, this.Pin, 0));
				SetCfgRW (() => rc.OutputPins, new PgmRemap (this.Exp, this.Pin, 1));
				SetCfgRW (() => rc.Negation, new PgmRemap (this.Exp, this.Pin, 2));
				// Field numbers do not follow the property order: Mode is 5 and InputSegments is
				// 4, and field 3 is not bound here.
				SetCfgRW (() => rc.Mode, new PgmRemap (this.Exp, this.Pin, 5));
				SetCfgRW (() => rc.InputSegments, new PgmRemap (this.Exp, this.Pin, 4));
			} else {
				base.SetConfigRW (c);
			}
		}
	}
}
