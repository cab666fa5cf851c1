/*
 * Read-only view over a shared list of configs that considers only its RemapBaseConfig entries.
 */
using System;
using System.Collections.Generic; 
using System.Linq;

namespace Rensatix.Devices
{
    /// <summary>
    /// List of remapped port/ip/vlan e.t.c. configuration
    /// </summary>
    public class RemapList
    {
        #region fields
        /// <summary>
        /// The list is held by reference, not copied, so later changes to it show up here.
        /// </summary>
        private List<BaseConfig> Configs;
        #endregion
        public RemapList(List<BaseConfig> cfg)
        { 
            Configs = cfg;
        }

        public RemapBaseConfig this[int idx]
        {
            get
            {
                // idx is matched against each entry's Index, not its list position. Single throws
                // if no entry, or more than one, has that Index.
                return (Configs.Where(c => c is RemapBaseConfig && (c as RemapBaseConfig).Index == idx)).Single() as RemapBaseConfig;
            }
        }

        public int Count
        {
            get
            {
                // Counts every remap entry. Their Index values need not run from 0 to Count-1.
                return Configs.Where(c => c is RemapBaseConfig).Count();
            }
        }
    }
}
