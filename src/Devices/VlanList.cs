/*
 * A read-only view over a shared config list that exposes only its VlanBaseConfig entries. Entries
 * are found by their own Index value, not by list position. Each access rescans the list, so
 * changes to the underlying list show at once.
 */
using System.Collections.Generic;
using Rensatix.Resources;
using System.Linq;

using System.Linq.Expressions;
using System;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class VlanList
    {
        private List<BaseConfig> Configs;

        public VlanList(List<BaseConfig> cfg)
        {
            this.Configs = cfg;
        }

        public VlanBaseConfig this[int idx]
        {
            get
            {
                var x = from c in Configs
                        where c is VlanBaseConfig && (c as VlanBaseConfig).Index == idx
                        select c;

                // Single throws InvalidOperationException if no VLAN, or several VLANs, carry this
                // Index.
                return x.Single() as VlanBaseConfig;
            }
        }

        public int Count
        {
            get
            {
                var x = from c in Configs
                        where c is VlanBaseConfig
                        select c;

                return x.Count();
            }
        }
    }
}
