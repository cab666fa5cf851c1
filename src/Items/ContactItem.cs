/*
 * Workspace item that starts with a new ContactElement and a size of 100 by 80. It is shown
 * through a new ContactControl built for it on every CreateControl call.
 */
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Events;
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Elements;

namespace Rensatix.Items
{
    public class ContactItem : ElementItem
    {
        public ContactItem()
            : base()
        {
            Element = new ContactElement();
            this.Size = new Size(100, 80);
        }

        public override ItemControl CreateControl()
        {
            ContactControl tic = new ContactControl(this);
            return tic;
        }


    }
}
