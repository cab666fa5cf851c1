/*
 * Adds on/off flags for two buses to the V50 general config. Both flags are kept in the inherited
 * property store and read back by casting to bool.
 */
namespace Rensatix.Devices
{
    public class SelrovoGeneralV50ConfigBus12 : SelrovoGeneralV50Config
    {
        public bool EnabledBUS1
        {
            get { return (bool)ReadProperty(() => EnabledBUS1); }
            set { WriteProperty(() => EnabledBUS1, value); }
        }
        public bool EnabledBUS2
        {
            get { return (bool)ReadProperty(() => EnabledBUS2); }
            set { WriteProperty(() => EnabledBUS2, value); }
        }
    }
}
