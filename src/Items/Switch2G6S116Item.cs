/*
 * Switch item whose default element is a Switch2G6S116EElement and whose image is the matching
 * picture. Its second constructor accepts any SwitchElement, not only that type.
 */
using System.Drawing;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class Switch2G6S116Item : SwitchItem
    {
        public Switch2G6S116Item() { }
        public Switch2G6S116Item(SwitchElement sel)
            : base(sel) { }

        public override Element CreateDefaultElement()
        {
            return new Switch2G6S116EElement();
        }

        public override Image Image
        {
            get { return ItemImages.Switch2G6S116E; }
        }
    }
}
