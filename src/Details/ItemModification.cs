using System.Collections.Generic;

namespace Rensatix.Details
{
    public class ItemModification
    {
        private string modificationName;
        private string image;
        private double price;
        private List<string> accessoryList;

        public string ModificationName { get => modificationName; set => modificationName = value; }

        public string Image { get => image; set => image = value; }

        public double Price { get => price; set => price = value; }

        /// <summary>
        /// loadData sets this to an empty list when the Accessories element is absent, never null.
        /// </summary>
        public List<string> accessories { get => accessoryList; set => accessoryList = value; }
    }
}
