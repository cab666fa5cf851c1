/*
 * Describes a slot with five 100Fx ports, its own panel image, slot label "5M" and product name
 * "200M-5.0.0", all fixed by overrides.
 */
using System.Drawing;

using Rensatix.Devices;
using Rensatix.Resources;

namespace Rensatix.Elements
{
    public class Slot200M500 :  SlotBase
    {
        public override int TotalPort100Fx { get { return 5; } }

        public override Image PanelImage { get { return PanelImages.BbSlot5M; } }

        public override string SlotName { get { return "5M"; } }
        public override string ProductName { get { return "200M-5.0.0"; } }
        
        public Slot200M500() : base()
        {
        }
    }
}
