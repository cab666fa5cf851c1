/*
 * Element item that creates its own ReleElement, starts at 100 by 80, and is drawn by a
 * ReleControl.
 */
using Rensatix.Elements;
using System.Drawing;
using System.Linq.Expressions;
using Rensatix.Controls;
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class ReleItem : ElementItem
    {        
        public ReleItem()
        {
            Element = new ReleElement();
            Size = new Size(100, 80);
        }

        public override ItemControl CreateControl()
        {
            var c = new ReleControl(this);
            return c;
        }
    }
}
