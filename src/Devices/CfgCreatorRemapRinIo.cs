/*
 * Creates the ring I/O remap config for one expander pin. NewPinConfig supplies a
 * RemapRingIoConfig, and SetConfigRW pairs its five fields with PgmRemap descriptors built from
 * the base class's Exp and Pin plus a number from 0 to 4. Each field gets a distinct number, so
 * swapping two numbers would swap which field each descriptor serves.
 */
using System;

namespace Rensatix.Devices
{
    public class CfgCreatorRemapRinIo : CfgCreatorPin
    {
        public CfgCreatorRemapRinIo(int idx, int exp, int pin) : base(idx, exp, pin)
        {
        }

        protected override PinBaseConfig NewPinConfig()
        {
            return new RemapRingIoConfig();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(RemapRingIoConfig)))
            {
                RemapRingIoConfig cc = (RemapRingIoConfig)c;
                SetCfgRW(() => cc.OutputDevices, new PgmRemap(Exp, Pin, 0));
                SetCfgRW(() => cc.OutputPins, new PgmRemap(Exp, Pin, 1));
                SetCfgRW(() => cc.Negation, new PgmRemap(Exp, Pin, 2));
                SetCfgRW(() => cc.Mode, new PgmRemap(Exp, Pin, 3));
                SetCfgRW(() => cc.InputSegments, new PgmRemap(Exp, Pin, 4));
            }else base.SetConfigRW(c);
        }
    }
}
