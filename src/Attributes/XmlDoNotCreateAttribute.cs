/*
 * Marker attribute with no data; its presence alone is what it carries.
 */
using System;

namespace Rensatix.Attributes
{
    public class XmlDoNotCreateAttribute : Attribute
    {
        public XmlDoNotCreateAttribute()
        {
        }
    }
}
