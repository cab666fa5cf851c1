/*
 * Reads the Ethernet configs from a list of configs it shares with the caller. Each access filters
 * that list again, so later changes to the list are seen.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class EthernetList
    {
        List<BaseConfig> Configs;

        public EthernetList(List<BaseConfig> cfg)
        {
            this.Configs = cfg;
        }

        public EthernetBaseConfig this[int idx]
        {
            get
            {
                // Single throws an InvalidOperationException when no Ethernet config, or more than
                // one, has this Index.
                return Configs.Where(c => c is EthernetBaseConfig && (c as EthernetBaseConfig).Index == idx).Single() as EthernetBaseConfig;
            }
        }

        public int Count
        {
            get
            {
                // Counts only the entries that are EthernetBaseConfig, and ignores their Index
                // values.
                return Configs.Where(c => c is EthernetBaseConfig).Count();
            }
        }
    }
}
