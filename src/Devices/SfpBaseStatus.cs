/*
 * Status block for an SFP module, with no behaviour of its own.
 */
namespace Rensatix.Devices
{
    public class SfpBaseStatus : BaseStatus
    {
        public SfpBaseStatus()
            : base()
        {

        }
    }
}
