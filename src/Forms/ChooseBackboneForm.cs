/*
 * Lets the user pick the slot types for the first three slots of a backbone. Each combo box lists
 * an empty slot, a Slot200M500 and the entries of SlotCollection.GetList(). Setting BB selects the
 * matching types. Closing with OK replaces BB with a new backbone built from fresh slot instances,
 * so BB must be set before the dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Rensatix.Elements;

namespace Rensatix.Forms
{
    public partial class ChooseBackboneForm : ConfigIxnerenForm
    {
        /// <summary>
        /// The backbone being edited; it is swapped for a newly built one when the dialog closes
        /// with OK.
        /// </summary>
        private Backbone22Element bb;
        private ComboBox[] slotBoxes;

        public ChooseBackboneForm()
        {
            InitializeComponent();

            slotBoxes = new ComboBox[] { cb_Slot1, cb_Slot2, cb_Slot3 };

            List<SlotBase> slots = new List<SlotBase>();
            slots.Add(new SlotEmpty());
            slots.Add(new Slot200M500());
            slots.AddRange(SlotCollection.GetList());
            foreach (ComboBox cb in slotBoxes)
            {
                foreach (SlotBase s in slots)
                {
                    cb.Items.Add(s);
                }
                cb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Backbone to modify; after OK a new backbone with the chosen slots
        /// </summary>
        public Backbone22Element BB
        {
            get { return bb; }
            set
            {
                bb = value;
                // Bounded by both counts, so a backbone with two slots leaves the third box on its
                // first item. If several items share a type, the last one wins.
                for (int i = 0; i < slotBoxes.Length && i < bb.Slots.Count; i++)
                {
                    foreach (SlotBase s in slotBoxes[i].Items)
                    {
                        if (s.GetType().Equals(bb.Slots[i].GetType())) slotBoxes[i].SelectedItem = s;
                    }
                }
            }
        }

        private void cb_Slot_Format(object sender, ListControlConvertEventArgs e)
        {
            string name = (e.ListItem as SlotBase).ProductName;
            // A slot with an empty product name is shown as "-".
            e.Value = name.Length > 0 ? name : "-";
        }

        private void ChooseBackboneForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;

            // The combo boxes share the same slot objects, so each chosen type is created again
            // with Activator instead of reusing the selected item. For example, a five-slot
            // backbone gives three chosen slots, then new slots of the types of old slots 3 and 4.
            Backbone22Element old = bb;
            Backbone22Element nbb = new Backbone22Element();
            nbb.Slots.Clear();
            foreach (ComboBox cb in slotBoxes)
            {
                nbb.Slots.Add((SlotBase)Activator.CreateInstance(cb.SelectedItem.GetType()));
            }
            for (int i = slotBoxes.Length; i < old.Slots.Count; i++)
            {
                nbb.Slots.Add((SlotBase)Activator.CreateInstance(old.Slots[i].GetType()));
            }
            // Runs only after the slot list is complete.
            nbb.UpdatePorts();
            nbb.Name = old.Name;
            nbb.Description = old.Description;
            nbb.IpAddress = old.IpAddress;
            bb = nbb;
        }
    }
}
