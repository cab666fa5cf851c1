/*
 * A partial class that adds an EnabledBUS1 flag to the V50 Selrovo general config, stored through
 * the base ReadProperty and WriteProperty.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public partial class SelrovoGeneralV50ConfigBus1 : SelrovoGeneralV50Config
    {
        public bool EnabledBUS1
        {
            get { return (bool)ReadProperty(() => EnabledBUS1); }
            set { WriteProperty(() => EnabledBUS1, value); }
        }
    }
}
