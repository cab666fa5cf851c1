/*
 * Keeps the part index fixed at construction and lets subclasses supply one indexed config through
 * NewIndexConfig. GetConfigs stamps that config with the index.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    // Creator of one indexed part (port, ring, vlan, slot ...): its configs carry Index = Idx.
    public class CfgCreatorIndex : CfgCreator
    {
        int _Idx;

        public CfgCreatorIndex(int idx)
        {
            _Idx = idx;
        }

        protected int Idx
        {
            get { return _Idx; }
        }

        /// <summary>
        /// The default null means GetConfigs adds nothing of its own. Creators that build their
        /// configs in their own GetConfigs override, such as the ring creator, need not override
        /// this.
        /// </summary>
        protected virtual IndexConfig NewIndexConfig()
        {
            return null;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data = base.GetConfigs();
            IndexConfig c = NewIndexConfig();
            if (c != null)
            {
                c.Index = Idx;
                data.Add(c);
            }
            return data;
        }
    }
}
