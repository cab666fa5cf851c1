/*
 * Login levels in declaration order, Anonymous at zero through Ixneren at three; Unknown is last.
 */
using System.Windows.Forms;

using Rensatix.Elements;
using Rensatix.Items;

using Rensatix.Properties;

namespace Rensatix.Devices
{
    public enum LoginLevelIxnerenDevice
    {
        Anonymous,
        User,
        Master,
        Ixneren,
        Unknown
    }
}
