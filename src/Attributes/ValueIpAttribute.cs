/*
 * Marker attribute with no data; applying it is all it carries.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueIpAttribute : Attribute
    {
        public ValueIpAttribute()
        {
        }
    }
}
