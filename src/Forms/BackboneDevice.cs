/*
 * Wraps a Backbone22Element for display in a list, showing its product name and the product names
 * of its first four slots as strings. A missing backbone or an empty slot shows as an empty
 * string.
 */
using System;
using Rensatix.Elements;
using System.ComponentModel;
using Rensatix.Attributes;

namespace Rensatix.Forms
{
    public class BackboneDevice : ICloneable
    {
        private Backbone22Element backBone;


        public string Name
        {
            get
            {
                if (BackBone == null) return "";
                return BackBone.ProductName;
            }
        }

        public string Slot1
        {
            get
            {
                return GetSlotName(0);
            }
        }

        /// <summary>
        /// Slot1 to Slot4 pass the indexes 0 to 3, so Slots must hold at least four entries for
        /// these getters to succeed.
        /// </summary>
        protected string GetSlotName(int idx)
        {
            if (BackBone == null) return "";
            if (BackBone.Slots[idx] == null) return "";
            return BackBone.Slots[idx].ProductName;
        }

        public string Slot2
        {
            get
            {
                return GetSlotName(1);
            }
        }

        public string Slot3
        {
            get
            {
                return GetSlotName(2);
            }
        }

        public string Slot4
        {
            get
            {
                return GetSlotName(3);
            }
        }



        [Browsable(false)]
        public Backbone22Element BackBone
        {
            get { return backBone; }
            set { backBone = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares the same BackBone instance as the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
