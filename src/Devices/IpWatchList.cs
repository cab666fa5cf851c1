/*
 * Read-only view over a shared config list that counts IpWatchBaseConfig entries and finds one by
 * its Index.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class IpWatchList
    {
        /// <summary>
        /// The list is held by reference, so entries added or removed later show up in both Count
        /// and the indexer.
        /// </summary>
        List<BaseConfig> Configs;

        public IpWatchList(List<BaseConfig> cfg)
        {
            this.Configs = cfg;
        }

        public IpWatchBaseConfig this[int idx]
        {
            get
            {
                // Single throws when no entry, or more than one entry, has the given Index.
                return Configs.Where(c => c is IpWatchBaseConfig && (c as IpWatchBaseConfig).Index == idx).Single() as IpWatchBaseConfig;
            }
        }

        public int Count
        {
            get
            {
                return Configs.Where(c => c is IpWatchBaseConfig).Count();
            }
        }
    }
}
