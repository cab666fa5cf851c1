/*
 * Marker attribute with no data; only its presence on a member counts.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueShowHexAttribute : Attribute
    {
        public ValueShowHexAttribute()
        {
        }
    }
}
