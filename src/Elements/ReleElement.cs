/*
 * Element with an active flag, a pin number and a link to a VirtualLan485 element, each stored
 * through the base Element's ReadProperty and WriteProperty. A new instance starts inactive on pin
 * 1, with a translated default name.
 */
using System.Windows.Forms;
using Rensatix.Resources;
using System.ComponentModel;
using Rensatix.Settings;
using Rensatix.Items;
using Rensatix.Controls;
using Rensatix.Forms;
using Rensatix.Attributes;
using Rensatix.Events;

namespace Rensatix.Elements
{
    public class ReleElement : Element
    {
        public ReleElement()
        {
            // The getters unbox with a direct cast, which needs a stored value of the right type.
            // The constructor writes Active and PinId first for that reason.
            this.Active = false;
            this.Name = TextStrings.ReleElement;
            this.PinId = 1;
        }

        [TranslateDescription("ReleActive")]
        public bool Active
        {
            get { return (bool)ReadProperty(() => Active); }
            set { WriteProperty(() => Active, value); }
        }

        [TranslateDescription("PinId")]
        public int PinId
        {
            get { return (int)ReadProperty(() => PinId); }
            set { WriteProperty(() => PinId, value); }
        }

        /// <summary>
        /// The linked element is chosen with ElementSelectEditor in a property grid and saved to
        /// XML as a link.
        /// </summary>
        [Editor(typeof(ElementSelectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [XmlSaveLink()]
        [TranslateDescription("VirtualLan485")]
        public VirtualLan485Element VirtualLan485
        {
            get { return (VirtualLan485Element)ReadProperty(() => VirtualLan485); }
            set { WriteProperty(() => VirtualLan485, value); }
        }
    }
}
