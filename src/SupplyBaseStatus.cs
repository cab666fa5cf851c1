using Rensatix.Terminal;

namespace Rensatix.Devices
{
    public class SupplyBaseStatus : BaseStatus
    {
        
    }
}
