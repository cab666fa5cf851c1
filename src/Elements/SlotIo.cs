/*
 * Describes a slot with two 1000X ports, slot label "22" and product name "2G-2.0.0"; all other
 * members are inherited from SlotBase.
 */
namespace Rensatix.Elements
{
    public class SlotIo : SlotBase
    {
        public override int TotalPort1000X { get { return 2; } }

        public override string SlotName { get { return "22"; } }
        public override string ProductName { get { return "2G-2.0.0"; } }
        public SlotIo()
            : base()
        {
        }
    }
}
