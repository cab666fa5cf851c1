/*
 * Switch item whose default element is a new Switch2G2710FElement and whose picture is
 * ItemImages.Switch2G2710F; the second constructor wraps a given SwitchElement.
 */
using System.Drawing;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class Switch2G2710FItem : SwitchItem
    {
        public Switch2G2710FItem() { }
        public Switch2G2710FItem(SwitchElement sel)
            : base(sel) { }

        public override Element CreateDefaultElement()
        {
            return new Switch2G2710FElement();
        }

        public override Image Image
        {
            get { return ItemImages.Switch2G2710F; }
        }
    }
}
