/*
 * Event record for a contact element's active state, whose text is chosen by that state.
 */
using System;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Events
{
    public class ContactActiveEvent : ElementEvent
    {
        /// <summary>
        /// Setting Contact also sets Element, and setting Active sets Property to "Active", so the
        /// constructor's defaults fill both.
        /// </summary>
        public new ContactElement Contact { get { return 
            (ContactElement)ReadProperty(() => Contact); } set { 
                WriteProperty(() => Contact, value); Element = value; } }
       
        public new bool Active { get { return 
            (bool)ReadProperty(() => Active); } set { 
                WriteProperty(() => Active, value); Property = "Active"; } }
        
        public ContactActiveEvent() 
        { 
            Contact = new ContactElement();
            Active = false; 
        }
        
        public override string EventText
        {
            get
            {
                // Picks the active or inactive format string and fills in the contact's name.
                return String.Format(Active ? EventStrings.ContactActive : 
                    EventStrings.ContactNotActive, Contact.Name);
            }
        }
    }
}
