/*
 * Extends the trap table config with one StatusChanged flag, kept through the base ReadProperty
 * and WriteProperty.
 */
using Rensatix.Attributes;
using System.Linq.Expressions;
namespace Rensatix.Devices
{
    public class IpWatchTrapTableConfig : TrapTableBaseConfig
    {
        public bool StatusChanged
        {
            get { return (bool)ReadProperty(() => StatusChanged); }
            set { WriteProperty(() => StatusChanged, value); }
        }
    }
}
