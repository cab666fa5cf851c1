/*
 * Slot module with four 1000T ports and slot name 4G, which Backbone22Element puts into its
 * product name.
 */
namespace Rensatix.Elements
{
    public class Slot2G040 : SlotBase
    {
        public override int TotalPort1000T { get { return 4; } }

        public override string SlotName { get { return "4G"; } }
        public override string ProductName { get { return "2G-0.4.0"; } }

        public Slot2G040() : base()
        {
        }
    }
}
