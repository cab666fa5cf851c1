/*
 * Looks up static MAC entries by index in a shared config list and counts them. It keeps a
 * reference to that list rather than a copy.
 */
using System.Collections.Generic;
using System.Linq;


namespace Rensatix.Devices
{
    public class StaticMacList
    {
        List<BaseConfig> Configs;

        public StaticMacList(List<BaseConfig> cfg)
        {
            Configs = cfg;
        }

        public StaticMacBaseConfig this[int idx]
        {
            get
            {
                // Single throws unless exactly one entry has this index, so a missing or
                // duplicated index raises an exception.
                return Configs.Where(c => (c is StaticMacBaseConfig && (c as StaticMacBaseConfig).Index == idx)).Single() as StaticMacBaseConfig;
            }

        }

        public int Count
        {
            get
            {
                return Configs.Where(c => (c is StaticMacBaseConfig)).Count();
            }
        }
    }
}
