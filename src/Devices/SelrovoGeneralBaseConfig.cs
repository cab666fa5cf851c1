/*
 * Intermediate configuration class that adds no members to SelrovoBaseConfig.
 */
namespace Rensatix.Devices
{
    public class SelrovoGeneralBaseConfig : SelrovoBaseConfig
    {
        public SelrovoGeneralBaseConfig() : base()
        {
        }
    }
}
