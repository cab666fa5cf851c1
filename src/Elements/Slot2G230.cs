/*
 * Slot module with three 1000T and two 1000X ports and slot name 23G, used in the backbone product
 * name.
 */
namespace Rensatix.Elements
{
    public class Slot2G230 : SlotBase
    {
        public override int TotalPort1000T { get { return 3; } }
        public override int TotalPort1000X { get { return 2; } }

        public override string SlotName { get { return "23G"; } }
        public override string ProductName { get { return "2G-2.3.0"; } }

        public Slot2G230() : base()
        {
        }
    }
}
