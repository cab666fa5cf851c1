/*
 * Marker attribute holding no data; only whether it is applied matters.
 */
using System;

namespace Rensatix.Attributes
{
    public class XmlSaveLinkAttribute : Attribute
    {
        public XmlSaveLinkAttribute()
        {
        }
    }
}
