/*
 * Holds a product's identity data: the product and its detail, hardware id, version, description
 * and serial. Each property stores and fetches its value through the inherited ReadProperty and
 * WriteProperty helpers, passing a lambda that names the property. Each getter casts the result to
 * the declared type.
 */
using System;

namespace Rensatix.Devices
{
    public class BasicIxnerenConfig : BasicBaseConfig
    {
        [Rensatix.Attributes.ValueReadOnly]
        public ProductIxneren Product
        {
            get { return (ProductIxneren)ReadProperty(() => Product); }
            set { WriteProperty(() => Product, value); }
        }

        /// <summary>
        /// XmlIgnore keeps Detail, and HwId below, out of XML serialization, so neither is restored
        /// from saved XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Rensatix.Attributes.ValueDoNotDisplay]
        [Rensatix.Attributes.ValueReadOnly]
        public ProductDetailIxneren Detail
        {
            get { return (ProductDetailIxneren)ReadProperty(() => Detail); }
            set { WriteProperty(() => Detail, value); }
        }

        [Rensatix.Attributes.ValueDoNotDisplay]
        [System.Xml.Serialization.XmlIgnore]
        [Rensatix.Attributes.ValueReadOnly]
        public Int32 HwId
        {
            // If ReadProperty returns null or a boxed value of another type, this unboxing cast
            // throws.
            get { return (Int32)ReadProperty(() => HwId); }
            set { WriteProperty(() => HwId, value); }
        }

        [Rensatix.Attributes.ValueReadOnly]
        public Int32 Version
        {
            get { return (Int32)ReadProperty(() => Version); }
            set { WriteProperty(() => Version, value); }
        }

        /// <summary>
        /// Description is the only property here without ValueReadOnly.
        /// </summary>
        public String Description
        {
            get { return (String)ReadProperty(() => Description); }
            set { WriteProperty(() => Description, value); }
        }

        [Rensatix.Attributes.ValueReadOnly]
        public String Serial
        {
            get { return (String)ReadProperty(() => Serial); }
            set { WriteProperty(() => Serial, value); }
        }
    }
}
