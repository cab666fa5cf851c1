namespace Rensatix.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// List of CM config templates
    /// </summary>
    public class CmList
    {
        #region Properties

        /// <summary>
        /// private field containing BaseConfig to rely on
        /// </summary>
        private List<BaseConfig> Configs;

        #endregion


        /// <summary>
        /// constructor of CmList
        /// </summary>
        /// <param name="cfg">a list of BaseConfig to rely on</param>
        public CmList(List<BaseConfig> cfg)
        {
            // The list is kept by reference, so later changes to it show up here.
            this.Configs = cfg;
        }

        /// <summary>
        /// an item of the list
        /// </summary>
        /// <param name="idx">an index of the item</param>
        /// <returns>CmBaseConfig with the index = <b>idx</b></returns>
        public CmBaseConfig this[int idx]
        {
            get
            {
                // Matches on Index, not on position; Single throws when no CmBaseConfig has that
                // index or when two share it. Entries of other types are skipped.
                var q = this.Configs.Where(c => c is CmBaseConfig && (c as CmBaseConfig).Index == idx).Single() as CmBaseConfig;
                return q;
            }
        }

        /// <summary>
        /// cout of items in the list
        /// </summary>
        public int Count
        {
            get
            {
                // Counts only CmBaseConfig entries, so it can be lower than the size of the list.
                return this.Configs.Where(c => c is CmBaseConfig).Count();
            }
        }


    }
}
