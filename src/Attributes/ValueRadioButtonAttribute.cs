/*
 * Marker attribute that holds no data; applying it is the signal.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueRadioButtonAttribute : Attribute
    {
        public ValueRadioButtonAttribute()
        {
        }
    }
}
