namespace Rensatix.Details
{
    /// <summary>
    /// Plain data holder. The setters store values unchecked, and no ordering between
    /// MinTemperature and MaxTemperature is enforced here.
    /// </summary>
    public class PowerSource
    {
        private string name;
        private double power;
        private int mintemperature;
        private int maxtemperature;
        private bool poeSupport;
        private double price;
        private string image;

        public string Name { get => name; set => name = value; }

        public double Power { get => power; set => power = value; }
        public int MinTemperature { get => mintemperature; set => mintemperature = value; }
        public int MaxTemperature { get => maxtemperature; set => maxtemperature = value; }
        public bool PoeSupport { get => poeSupport; set => poeSupport = value; }

        public double Price { get => price; set => price = value; }

        public string Image { get => image; set => image = value; }
    }
}
