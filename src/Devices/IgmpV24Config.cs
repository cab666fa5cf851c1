/*
 * IGMP settings that add one Enabled bool, stored through ReadProperty and WriteProperty and shown
 * first by its order attribute.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class IgmpV24Config : IgmpBaseConfig
    {
        /// <summary>
        /// Разрешено
        /// </summary>
        [ValueOrder(1)]
        [ValueName("Разрешено")]
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }
    }
}
