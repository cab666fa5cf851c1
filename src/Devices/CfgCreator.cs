using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    // Creates the configurations of one device part and binds each of their properties to its Pgm reader/writer.
    public class CfgCreator : CfgCreatorBase
    {
        /// <summary>
        /// This property hides the inherited SetCfgRW&lt;T&gt; method, so SetCfgRW(expr, pgm) in
        /// subclasses invokes the returned binder. Set it before AddToCfgs, or every call throws
        /// NullReferenceException.
        /// </summary>
        public CfgRW SetCfgRW
        {
            get { return CfgBinder; }
            set { CfgBinder = value; }
        }

        /// <summary>
        /// Returns a fresh empty list. Overrides call it first and append their own configs.
        /// </summary>
        public virtual List<BaseConfig> GetConfigs()
        {
            return new List<BaseConfig>();
        }

        /// <summary>
        /// No-op, so a config that no override recognises stays unbound.
        /// </summary>
        protected virtual void SetConfigRW(BaseConfig c)
        {
        }

        /// <summary>
        /// Each config is bound before it is appended, in GetConfigs order. Duplicates in cfgs are
        /// not checked.
        /// </summary>
        public void AddToCfgs(List<BaseConfig> cfgs)
        {
            foreach (BaseConfig c in GetConfigs())
            {
                SetConfigRW(c);
                cfgs.Add(c);
            }
        }
    }
}
