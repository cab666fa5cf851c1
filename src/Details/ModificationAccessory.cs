/*
 * Holds the values of one accessory as plain mutable fields, each exposed by a property that reads
 * and writes it with no checks or change notification.
 */
namespace Rensatix.Details
{
    public class ModificationAccessory
    {
        private string name;
        private double price;
        private string image;
        private bool WBGlass;
        private bool islistic;
        private double input;
        private int mintemperature;
        private int maxtemperature;

        public string Name { get => name; set => name = value; }

        public double Price { get => price; set => price = value; }

        public string Image { get => image; set => image = value; }

        /// <summary>
        /// Radio stores its value in the WBGlass field and Details stores its value in islistic, so
        /// these property names differ from their backing fields.
        /// </summary>
        public bool Radio { get => WBGlass; set => WBGlass = value; }
        public bool Details { get => islistic; set => islistic = value; }
        public double Input { get => input; set => input = value; }
        public int MinTemperature { get => mintemperature; set => mintemperature = value; }
        public int MaxTemperature { get => maxtemperature; set => maxtemperature = value; }
    }
}
