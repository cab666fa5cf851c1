/*
 * Marker attribute carrying no data; its presence alone is the information.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueMemoAttribute : Attribute
    {
        public ValueMemoAttribute()
        {
        }
    }
}
