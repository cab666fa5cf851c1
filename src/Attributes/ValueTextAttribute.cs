/*
 * Marker attribute carrying no data; applying it is the whole signal.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueTextAttribute : Attribute
    {
        public ValueTextAttribute()
        {
        }
    }
}
