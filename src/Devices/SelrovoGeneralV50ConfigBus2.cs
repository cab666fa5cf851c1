/*
 * Adds an EnabledBUS2 flag to the general Selrovo V50 config, read and written through
 * ReadProperty and WriteProperty.
 */
using System.Windows.Forms;

namespace Rensatix.Devices
{
    public class SelrovoGeneralV50ConfigBus2 : SelrovoGeneralV50Config
   {

        public bool EnabledBUS2  { 
            get { return (bool)ReadProperty(() => EnabledBUS2); }
            set { WriteProperty(() => EnabledBUS2, value); }
        }

    }
}
