/*
 * Loads four lookup tables (category modifications, power sources, accessories and item details)
 * from embedded resources into dictionaries, and shares them through a lazily created instance.
 * Loading stops at the first loader that returns null and clears loadedOk, leaving that table and
 * every later one null, so callers should check loadedOk before using the dictionaries.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Details
{
    public class CategoryDetails
    {
        public Dictionary<String, CategoryModification> categoryModifications = null;
        public Dictionary<String, PowerSource> powerSources = null;
        public Dictionary<String, ItemDetail> itemDetails = null;
        public Dictionary<String, ModificationAccessory> modificationAccessories = null;

        /// <summary>
        /// Stays true unless one of the loaders in ParseURL returns null.
        /// </summary>
        public bool loadedOk = true;


        private static CategoryDetails instance = null;

        public CategoryDetails()
        {
            ParseURL();
        }

        public static CategoryDetails Instance
        {
            get
            {
                // The first access runs the whole resource parse inside this getter.
                if (instance == null)
                    instance = new CategoryDetails();
                return instance;
            }
        }

        private void ParseURL()
        {
            this.categoryModifications = Modifications.loadData(Rensatix.Resources.DeviceDetails.SwitchModifications);
            if ( this.categoryModifications == null)
            {
                this.loadedOk = false;
                return;
            }

            this.powerSources = PowerSources.loadData(Rensatix.Resources.DeviceDetails.PowerSources);
            if (this.powerSources == null)
            {
                this.loadedOk = false;
                return;
            }

            this.modificationAccessories = Accessories.loadData(Rensatix.Resources.DeviceDetails.Accessories);
            if (this.modificationAccessories == null)
            {
                this.loadedOk = false;
                return;
            }

            this.itemDetails = ItemDetails.loadData(Rensatix.Resources.DeviceDetails.ItemDetails);
            if (this.itemDetails == null)
            {
                this.loadedOk = false;
                return;
            }          
         }


    }
}
