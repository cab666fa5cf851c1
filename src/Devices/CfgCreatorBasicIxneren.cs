/*
 * Adds a BasicIxnerenConfig to the configs supplied by the base creator. It then binds that
 * config's product, detail, hardware id, serial, version and description properties, each to its
 * own Pgm object. Any other config type is passed to the base binding.
 */
using System.Collections.Generic;
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public class CfgCreatorBasicIxneren : CfgCreator
    {
        /// <summary>
        /// Параметры
        /// </summary>
        public override List<BaseConfig> GetConfigs()
        {
            var result = base.GetConfigs();

            result.AddRange(new[]{
                new BasicIxnerenConfig()
            });

            return result;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            var tp = c.GetType();
            // The type must match exactly, so a subclass of BasicIxnerenConfig falls through to
            // the base method.
            if (tp.Equals(typeof(BasicIxnerenConfig))) {
                var cc = (BasicIxnerenConfig)c;
                SetCfgRW(() => cc.Product, new PgmBasicProduct());
                SetCfgRW(() => cc.Detail, new PgmBasicProductDetail());
                SetCfgRW(() => cc.HwId, new PgmBasicHwId());
                SetCfgRW(() => cc.Serial, new PgmBasicSerial());
                SetCfgRW(() => cc.Version, new PgmBasicVersion());
                SetCfgRW(() => cc.Description, new PgmBasicDescription());
            }
            else
                base.SetConfigRW(c);
        }
    }
}
