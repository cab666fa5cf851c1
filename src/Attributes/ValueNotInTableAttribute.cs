/*
 * Marker attribute with no data; only its presence on a member matters.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueNotInTableAttribute : Attribute
    {
        public ValueNotInTableAttribute()
        {
        }
    }
}
