/*
 * Adds a dynamic MAC list status to the configs the base creator returns. It binds that list's
 * Items to a PgmDynamicMacListBb built from the product detail and port names given to the
 * constructor, and passes every other config to the base binding.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorDynamicMacBb : CfgCreator
    {
        ProductDetailIxneren Detail;
        private string[] PortNames;
        public CfgCreatorDynamicMacBb(ProductDetailIxneren d, string[] pname)
        {
            Detail = d;
            PortNames = pname;
        }
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> ret = base.GetConfigs();
            ret.Add(new DynamicMacListStatus());
            return ret;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            // The match is on the exact type, so a subclass of DynamicMacListStatus takes the base
            // path.
            if (c.GetType().Equals(typeof(DynamicMacListStatus)))
            {
                DynamicMacListStatus cc = (DynamicMacListStatus)c;
                // The list gets its entry type before Items is bound.
                cc.ListType = new DynamicMacBbStatus();
                // Read caching is switched off for this list only.
                cc.SetReadCache(false);
                SetCfgRW(() => cc.Items, new PgmDynamicMacListBb(Detail, PortNames));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
