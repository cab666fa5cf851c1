/*
 * Marker attribute that carries no data; applying it is the whole signal.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueCamModelAttribute : Attribute
    {
        public ValueCamModelAttribute()
        {
        }
    }
}
