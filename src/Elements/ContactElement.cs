/*
 * An element with an active flag, a pin number and a link to a VirtualLan485Element. Each value is
 * stored through the Element base's ReadProperty and WriteProperty, keyed by the property
 * expression. New contacts start inactive on pin 1 with a localized name.
 */
using System;
using System.ComponentModel;
using Rensatix.Resources;
using System.Linq.Expressions;
using Rensatix.Controls;
using System.Drawing.Design;
using Rensatix.Attributes;

namespace Rensatix.Elements
{
    public class ContactElement : Element
    {
        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ContactElement()
        {
            // Both value-type properties are written here, so the unboxing casts in their getters
            // start from stored values.
            Active = false;
            Name = TextStrings.ContactElement;

            PinId = 1;
        }

        #endregion

        #region Properties

        [TranslateDescription("ContactActive")]
        public Boolean Active
        {
            get { return (Boolean)ReadProperty(() => Active); }
            set { WriteProperty(() => Active, value); }
        }

        [TranslateDescription("PinId")]
        public int PinId
        {
            get {  return ((int)ReadProperty(() => PinId));}
            set { WriteProperty(() => PinId, value); }
        }

        /// <summary>
        /// The Editor attribute makes the property grid edit this value with ElementSelectEditor.
        /// </summary>
        [XmlSaveLink]
        [Editor(typeof(ElementSelectEditor), typeof(UITypeEditor))]
        [TranslateDescription("VirtualLan485")]
        public VirtualLan485Element VirtualLan485
        {
            get { return (VirtualLan485Element)ReadProperty(() => VirtualLan485); }
            set { WriteProperty(() => VirtualLan485, value); }
        }

        #endregion
    }
}
