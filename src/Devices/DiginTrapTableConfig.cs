/*
 * Trap table entry for a digital input that adds one bool, read and written through ReadProperty
 * and WriteProperty, which switches its journal logging.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class DiginTrapTableConfig : TrapTableBaseConfig
    {
        /// <summary>
        /// Включить запись в журнал
        /// </summary>
        [ValueOrder(1)]
        [ValueName("Включить запись в журнал")]
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }
    }
}
