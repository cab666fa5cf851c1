/*
 * Models a switch built from four slots, three module slots and one IO slot, whose device ports
 * are exactly the ports of those slots. Constructors and NewBackbone fill the slots and then call
 * UpdatePorts to rebuild Ports, so any change to Slots needs another UpdatePorts call. NewBackbone
 * and CreateDetail map between slot objects and the device's slot detail record. CreateCopy clones
 * the slots by type.
 */
using System;
using System.ComponentModel;
using Rensatix.Attributes;
using Rensatix.Devices;
using Rensatix.Settings;

namespace Rensatix.Elements
{
    /// <summary>
    /// Backbone BB-xx-22: tři slotové moduly a slot IO, porty přístroje jsou porty slotů
    /// </summary>
    public class Backbone22Element : SwitchElement
    {
        private SlotCollection _slots = new SlotCollection();

        public Backbone22Element()
            : this(new SlotEmpty(), new SlotEmpty(), new SlotEmpty())
        {
        }

        public Backbone22Element(SlotBase s1, SlotBase s2, SlotBase s3)
            : this(s1, s2, s3, new SlotIo())
        {
        }

        /// <summary>
        /// Adding order fixes the indexes: 0..2 are module slots and 3 is the IO slot, which
        /// ProductName and CreateDetail rely on.
        /// </summary>
        private Backbone22Element(SlotBase s1, SlotBase s2, SlotBase s3, SlotBase io)
        {
            Slots.Add(s1);
            Slots.Add(s2);
            Slots.Add(s3);
            Slots.Add(io);
            UpdatePorts();
        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.DeviceBackbone22; }
        }

        /// <summary>
        /// Sloty přístroje (1..3 a IO)
        /// </summary>
        [Browsable(false)]
        [XmlDoNotCreate()]
        public SlotCollection Slots
        {
            get { return _slots; }
        }

        /// <summary>
        /// Název výrobku podle osazených slotů, např. BB-5M-22
        /// </summary>
        [Browsable(false)]
        public string ProductName
        {
            get
            {
                // Example: slot names 23M, 4G and 23G give "BB-23M4G23G-" followed by the IO
                // slot's name.
                return string.Format("BB-{0}{1}{2}-{3}", Slots[0].SlotName, Slots[1].SlotName, Slots[2].SlotName, Slots[3].SlotName);
            }
        }

        /// <summary>
        /// Sestaví porty přístroje z portů slotů
        /// </summary>
        public void UpdatePorts()
        {
            // Clearing first keeps repeated calls from duplicating ports. Each slot's ports are
            // renamed by slot index, re-parented to this element and appended in slot order.
            Ports.Clear();
            for (int i = 0; i < Slots.Count; i++)
            {
                Slots[i].UpdatePortNames(i);
                foreach (PortElement pel in Slots[i].Ports)
                {
                    pel.ParentElement = this;
                    Ports.Add(pel);
                }
            }
        }

        /// <summary>
        /// Element podle osazení slotů zjištěného z přístroje
        /// </summary>
        public static Backbone22Element NewBackbone(ProductDetailIxneren d)
        {
            // Only Slot2G000 yields a populated IO slot; any other IO value leaves slot 3 empty.
            SlotBase io = (d.SlotIo == ProductBbSlotIo.Slot2G000) ? (SlotBase)new SlotIo() : new SlotEmpty();
            return new Backbone22Element(NewSlot(d.Slot1), NewSlot(d.Slot2), NewSlot(d.Slot3), io);
        }

        /// <summary>
        /// Osazení slotů pro DeviceBackbone22.DetailUpdate
        /// </summary>
        public ProductDetailIxneren CreateDetail()
        {
            // Inverse of NewBackbone: slot 3 counts as populated only when it is a SlotIo.
            ProductBbSlotIo io = (Slots[3] is SlotIo) ? ProductBbSlotIo.Slot2G000 : ProductBbSlotIo.None;
            return ProductDetailIxneren.NewProduct(GetBbSlot(Slots[0]), GetBbSlot(Slots[1]), GetBbSlot(Slots[2]), io);
        }

        private static SlotBase NewSlot(ProductBbSlot p)
        {
            switch (p)
            {
                case ProductBbSlot.Slot200M230:
                    return new Slot200M230();
                case ProductBbSlot.Slot2G230:
                    return new Slot2G230();
                case ProductBbSlot.Slot2G040:
                    return new Slot2G040();
                case ProductBbSlot.Slot200M500:
                    return new Slot200M500();
            }
            // Slot codes not listed above, None included, become an empty slot.
            return new SlotEmpty();
        }

        private static ProductBbSlot GetBbSlot(SlotBase s)
        {
            if (s is Slot200M230) return ProductBbSlot.Slot200M230;
            if (s is Slot2G230) return ProductBbSlot.Slot2G230;
            if (s is Slot2G040) return ProductBbSlot.Slot2G040;
            if (s is Slot200M500) return ProductBbSlot.Slot200M500;
            // Any other slot type, such as SlotEmpty, maps to None; only the four module types
            // survive a NewSlot(GetBbSlot(s)) round trip.
            return ProductBbSlot.None;
        }

        public override Setting CreateCopy()
        {
            Backbone22Element bb = (Backbone22Element)base.CreateCopy();
            // The copy gets its own slot instances, each recreated from its type with the
            // parameterless constructor, so slot state beyond the type is not carried over.
            // UpdatePorts then builds the copy's ports from the new slots.
            bb._slots = new SlotCollection();
            foreach (SlotBase s in Slots)
            {
                bb._slots.Add((SlotBase)Activator.CreateInstance(s.GetType()));
            }
            bb.UpdatePorts();
            return bb;
        }
    }
}
