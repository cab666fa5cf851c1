/*
 * Builds and wires the configuration for one ring I/O input pin: NewPinConfig supplies an
 * InputPinRingIoConfig, and SetConfigRW binds its properties to pin protocol objects addressed by
 * Exp and Pin.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class CfgCreatorInputRingIo : CfgCreatorPin
    {
        public CfgCreatorInputRingIo(int idx, int exp, int pin)
            : base(idx, exp, pin) { }


        protected override PinBaseConfig NewPinConfig()
        {
            return new InputPinRingIoConfig();
        }


        protected override void SetConfigRW(BaseConfig c)
        {

            // The type test is exact, so a subclass of InputPinRingIoConfig falls through to the
            // base binding instead of this one.
            if (c.GetType().Equals(typeof(InputPinRingIoConfig)))
            {
                var cc = (InputPinRingIoConfig)c;
                SetCfgRW(() => cc.Description, new PgmPinDescription(0, Exp, Pin));
                SetCfgRW(() => cc.Negation, new PgmInputConfig(0, Exp, Pin));
                SetCfgRW(() => cc.PulseDurationMin, new PgmInputConfig(1, Exp, Pin));
            }
            else
                base.SetConfigRW(c);

        }
    }
}
