/*
 * Slot module with three 1000T and two 100Fx ports, named 23M within backbone product names.
 */
namespace Rensatix.Elements
{
    public class Slot200M230 : SlotBase
    {
        public override int TotalPort1000T { get { return 3; } }
        public override int TotalPort100Fx { get { return 2; } }

        public override string SlotName { get { return "23M"; } }
        public override string ProductName { get { return "200M-2.3.0"; } }

        public Slot200M230() : base()
        {
        }
    }
}
