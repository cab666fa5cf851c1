using System.Windows.Forms;

namespace Rensatix.Devices
{
    public partial class SelrovoGeneralV50ConfigBus1 : SelrovoGeneralV50Config
    {

    }
}
