/*
 * Attribute holding a read-only flag that defaults to true, so the bare form marks read-only and
 * the bool form can clear it.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueReadOnlyAttribute : Attribute
    {
        private bool readOnly = true;

        public ValueReadOnlyAttribute()
        {
        }

        public ValueReadOnlyAttribute(bool r)
        {
            ReadOnly = r;
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }
    }
}
