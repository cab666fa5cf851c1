/*
 * Declares an Eva subtype of IpIxnerenConfig that adds no members.
 */
using System.Windows.Forms;

namespace Rensatix.Devices
{
    public class IpIxnerenEvaConfig : IpIxnerenConfig
    {

    }
}
