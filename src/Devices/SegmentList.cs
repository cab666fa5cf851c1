/*
 * A read-only view over a shared config list that exposes only its SegmentBaseConfig entries.
 * Entries are looked up by their Index property, not by list position. Both members rescan the
 * whole list on each call, so changes to the underlying list show at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rensatix.Resources;


namespace Rensatix.Devices
{
    public class SegmentList
    {
        private List<BaseConfig> Configs;

        public SegmentList(List<BaseConfig> cfg)
        {
            this.Configs = cfg;
        }

        public SegmentBaseConfig this[int idx]
        {
            get
            {
                var x = from c in Configs
                        where c is SegmentBaseConfig && (c as SegmentBaseConfig).Index == idx
                        select c;

                // Single throws InvalidOperationException when no segment, or more than one
                // segment, has this index.
                return x.Single() as SegmentBaseConfig;
            }
        }

        public int Count
        {
            get
            {
                var x = from c in Configs
                        where c is SegmentBaseConfig
                        select c;

                return x.Count();
            }
        }
    }
}
