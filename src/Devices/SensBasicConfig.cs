/*
 * Describes a sensor's identity and free text. Id, Product and Version are flagged by attribute as
 * read-only, while Description is not.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class SensBasicConfig : SensIndexBaseConfig
    {
        /// <summary>
        /// ValueReadOnly only marks the property; the public setter still calls WriteProperty
        /// directly.
        /// </summary>
        [ValueReadOnly]
        public string Id
        {
            get { return (string)ReadProperty(() => Id); }
            set { WriteProperty(() => Id, value); }
        }
        [ValueReadOnly]
        public ProductSelrovo Product
        {
            get { return (ProductSelrovo)ReadProperty(() => Product); }
            set { WriteProperty(() => Product, value); }
        }
        [ValueReadOnly]
        public int Version
        {
            get { return (int)ReadProperty(() => Version); }
            set { WriteProperty(() => Version, value); }
        }
        public string Description
        {
            get { return (string)ReadProperty(() => Description); }
            set { WriteProperty(() => Description, value); }
        }
    }
}
