/*
 * Exposes one string property, UrlString, whose value is read and written through base-class
 * property storage by passing a lambda naming the property.
 */
namespace Rensatix.Devices
{
    using System.Linq.Expressions;

    public class CameraUrlTableConfig : CameraTableBaseConfig
    {
        public CameraUrlTableConfig()
        {
        }

        public string UrlString
        {
            get
            {
                return (string) base.ReadProperty<string>(() => this.UrlString);
            }
            set
            {
                // A null value is stored as null instead of being converted.
                base.WriteProperty<string>(() => this.UrlString, (value == null) ? null : value.ToString());
            }
        }
    }
}
