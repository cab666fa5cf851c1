/*
 * Device item for Lan485Element: both constructors defer to DeviceItem, CreateDefaultElement
 * returns a fresh Lan485Element, and Image returns the shared Switch picture from the item image
 * resources.
 */
using System.Drawing;
using System.Xml.Serialization;

using Rensatix.Elements;

namespace Rensatix.Items
{
    public class Lan485Item : DeviceItem
    {
        #region Constructor

        public Lan485Item()
            : base()
        {
        }

        public Lan485Item(Lan485Element sel)
            : base(sel)
        {
        }
        #endregion Constructor
        #region Overrides
        /// <summary>
        /// Creates a new default Lan485Element
        /// </summary>
        /// <returns></returns>
        public override Element CreateDefaultElement()
        {
            return new Lan485Element();
        }

        public override Image Image
        {
            get
            {
                return Resources.ItemImages.Switch;
            }
        }

        #endregion
    }
}
