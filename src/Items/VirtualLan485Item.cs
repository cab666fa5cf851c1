/*
 * Fixed-size item for a VirtualLan485Element, drawn with the switch icon and shown through its own
 * control. It has no ElementUpdated override, so unlike device items it builds no child port
 * items.
 */
using Rensatix.Controls;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class VirtualLan485Item : ElementItem 
    {

        public VirtualLan485Item()
        {
            IsSizeable = false;
            // ChangeSize writes the size past the lock set just above.
            ChangeSize(Image.Size);
        }

        public VirtualLan485Item(VirtualLan485Element v) : base(v)
        {
            IsSizeable = false;
            ChangeSize(Image.Size);
        }

        public virtual System.Drawing.Image Image
        {
            get { return ItemImages.Switch; }
        }

        public override Element CreateDefaultElement()
        {
            return new VirtualLan485Element();
        }

        public override ItemControl CreateControl()
        {
            VirtualLan485Control control = new VirtualLan485Control(this);
            return control;
        }



        
    }
}
