using System.Collections.Generic;

namespace Rensatix.Details
{
    /// <summary>
    /// One device entry from the details XML. When built by ItemDetails.loadData, Input and the
    /// temperatures are 0 if absent, and Modifications is an empty map rather than null.
    /// </summary>
    public class ItemDetail
    {
        private string name;
        private bool poe;
        private double input;
        private int mintemperature;
        private int maxtemperature;
        private Dictionary<string, ItemModification> modifications;

        public string Name { get => name; set => name = value; }

        public bool Poe { get => poe; set => poe = value; }
        public double Input { get => input; set => input = value; }
        public int MinTemperature { get => mintemperature; set => mintemperature = value; }
        public int MaxTemperature { get => maxtemperature; set => maxtemperature = value; }

        public Dictionary<string, ItemModification> Modifications { get => modifications; set => modifications = value; }
    }
}
