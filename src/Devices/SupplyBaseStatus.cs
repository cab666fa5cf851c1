
/*
 * Declares a BaseStatus subtype that adds no members of its own.
 */
namespace Rensatix.Devices
{
    public class SupplyBaseStatus : BaseStatus
    {
        
    }
}
