/*
 * Builds one output pin's config as an OutputPinEvaConfig and binds its Negation flag to a
 * PgmPinEva accessor at offset 32 for this creator's index; other configs go to the pin base
 * creator.
 */
using System;
namespace Rensatix.Devices
{
    internal class CfgCreatorOutputEva : CfgCreatorPin
    {
        public CfgCreatorOutputEva(int idx, int exp, int pin)
            : base(idx, exp, pin)
        { }

        protected override Rensatix.Devices.PinBaseConfig NewPinConfig()
        {
            return new OutputPinEvaConfig();
        }

        protected override void SetConfigRW(Rensatix.Devices.BaseConfig c)
        {
            if (c.GetType().Equals(typeof(OutputPinEvaConfig)))
            {
                OutputPinEvaConfig cc = (OutputPinEvaConfig)c;
                // 3.Negation
                SetCfgRW(() => cc.Negation, new PgmPinEva(32, Idx));
            }
            else base.SetConfigRW(c);
        }
    }

}
