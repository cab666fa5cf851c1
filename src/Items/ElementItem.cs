/*
 * Ties a workspace item to the Element model object it draws. Setting Element stores it in the
 * Setting property store and then calls the ElementUpdated hook, which subclasses override to
 * rebuild their child items from it. CreateCopy also copies the element. The static CreateItem
 * picks an item class from the element's runtime type and hands that item the element. Both
 * constructors set Element, so the hook runs from the base constructor, before any subclass
 * constructor body has run.
 */
using System;
using Rensatix.Settings;
using System.Xml.Serialization;
using Rensatix.Elements;
using System.ComponentModel;
using Rensatix.Attributes;
using Rensatix.Resources;
using System.Linq.Expressions;

namespace Rensatix.Items
{
    public class ElementItem : WorkspaceItem
    {
        public ElementItem()
        {
            
            // CreateDefaultElement is virtual, so a subclass supplies its own element type here.
            Element = CreateDefaultElement();
        }

        public ElementItem(Element el)
        {
            Element = el;
        }

        public virtual Element CreateDefaultElement()
        {
            return new Element();
        }
        
        [XmlSaveLink]
        [Browsable(false)]
        public Element Element
        {
            get { return ReadProperty(() => Element); }
            set
            {
                WriteProperty(() => Element, value);
                // This runs after every set, including the first one in the constructor, so
                // overrides run before their own constructor body has run.
                ElementUpdated();
            }
        }

        /// <summary>
        /// Empty by default. DeviceItem and IplogItem override it to clear and refill Items.
        /// </summary>
        protected virtual void ElementUpdated()
        {
        }

        public override Setting CreateCopy()
        {
            ElementItem item = (ElementItem)base.CreateCopy();
            // base.CreateCopy has already copied the child items. Setting Element here calls
            // ElementUpdated on the copy, so an override such as DeviceItem's clears those
            // children and rebuilds them from the copied element's ports.
            item.Element = (Element)item.Element.CreateCopy();
            return item;
        }

        /// <summary>
        /// Factory that maps an element's runtime type to its item class. The first matching branch
        /// wins, and a type that no branch matches keeps the plain ElementItem made below. A null
        /// element throws at GetType.
        /// </summary>
        public static ElementItem CreateItem(Element el)
        {
            // Fallback for unmatched types. It is discarded whenever a branch below matches.
            ElementItem item = new ElementItem();

            Type eltype = el.GetType();

            // Most branches compare the exact type, so a class derived from a named element type
            // is not caught by that branch.
            if (eltype.Equals(typeof(DeviceElement)))
            {
                item = new DeviceItem();
            }
            else if (eltype.Equals(typeof(EipiElement)))
            {
                item = new EipiItem();
            }
            else if (eltype.Equals(typeof(IplogDelta1Element)))
            {
                item = new IplogItem();
            }
            else if (eltype.Equals(typeof(IplogDelta2Element)))
            {
                item = new IplogItem();
            }
            else if (eltype.Equals(typeof(IplogDelta2GSMElement)))
            {
                item = new IplogItem();
            }
            else if (eltype.Equals(typeof(VoIPAElement)))
            {
                item = new VoIPAItem();
            }
            else if (eltype.Equals(typeof(Eva200M2Element)))
            {
                item = new Eva2Item();
            }
            else if (eltype.Equals(typeof(Eva200M8Element)))
            {
                item = new Eva8Item();
            }
            else if (eltype.Equals(typeof(Adam200M2Element)))
            {
                item = new Adam2Item();
            }
            else if (eltype.Equals(typeof(Adam200M8Element)))
            {
                item = new Adam8Item();
            }
            else if (eltype.Equals(typeof(Backbone22Element)))
            {
                item = new BackboneItem();
            }
            else if (eltype.Equals(typeof(Switch2G6S116EElement)))
            {
                item = new Switch2G6S116Item();
            }
            else if (eltype.Equals(typeof(Switch2G6S116FElement)))
            {
                item = new Switch2G6S116Item();
            }
            else if (eltype.Equals(typeof(Switch2G217EElement)))
            {
                item = new Switch10Item();
            }
            else if (eltype.Equals(typeof(Switch2G2710FElement)))
            {
                item = new Switch2G2710FItem();
            }
            else if (eltype.IsSubclassOf(typeof(SwitchElement)))
            {
                item = new SwitchItem();
            }
            else if (eltype.IsSubclassOf(typeof(Lan485Element)))
            {
                item = new Lan485Item();
            }
            else if (eltype.IsSubclassOf(typeof(Lan485MiniElement)))
            {
                item = new Lan485Item();
            }
            else if (eltype.IsSubclassOf(typeof(Lan232MiniElement)))
            {
                item = new Lan232MiniItem();
            }
            else if (eltype.Equals(typeof(VirtualLan485Element)))
            {
                item = new VirtualLan485Item();
            }
            else if (eltype.Equals(typeof(CameraElement)))
            {
                item = new CameraItem();
            }
            else if (eltype.Equals(typeof(ComputerElement)))
            {
                item = new ComputerItem();
            }
            else if (eltype.Equals(typeof(RecorderElement)))
            {
                item = new RecorderItem();
            }
            else if (eltype.Equals(typeof(CableElement)))
            {
                item = new CableItem();
            }
            else if (eltype.Equals(typeof(ContactElement)))
            {
                item = new ContactItem();
            }
            else if (eltype.Equals(typeof(ReleElement)))
            {
                item = new ReleItem();
            }
            else if (eltype.Equals(typeof(Lan485Element)))
            {
                item = new Lan485Item();
            }
            else if (eltype.Equals(typeof(RingIoElement)))
            {
                item = new RingIoItem();
            }
            else if (eltype.Equals(typeof(CableFiberElement)))
            {
                item = new FiberCableItem();
            }
            else if (eltype.Equals(typeof(CableTwistElement)))
            {
                item = new TwistCableItem();
            }
            else if (eltype.Equals(typeof(PortTwistElement)))
            {
                item = new TwistPortItem();
            }
            else if (eltype.Equals(typeof(PortFiberElement)))
            {
                item = new FiberPortItem();
            }
            else if (eltype.Equals(typeof(Port100TxElement)))
            {
                item = new TwistPortItem();
            }
            else if (eltype.Equals(typeof(Port1000TElement)))
            {
                item = new TwistPortItem();
            }
            else if (eltype.Equals(typeof(Port100FxElement)))
            {
                item = new FiberPortItem();
            }
            else if (eltype.Equals(typeof(Port1000XElement)))
            {
                item = new FiberPortItem();
            }
            else if (eltype.Equals(typeof(PortSfpElement)))
            {
                item = new SfpPortItem();
            }
            else if (eltype.Equals(typeof(PortRs485Element)))
            {
                item = new Rs485PortItem();
            }
            else if (eltype.Equals(typeof(PortElement)))
            {
                item = new PortItem();
            }

            // Each item constructor has already set a default element. This assignment replaces it
            // and runs ElementUpdated again with the real element.
            item.Element = el;
            return item;

        }

        
    }
}
