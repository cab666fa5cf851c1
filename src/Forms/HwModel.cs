/*
 * Hardware model choices: Dev512 is zero, and the member named Zero is last with value three.
 */
using System.Windows.Forms;

using Rensatix.Properties;

using Rensatix.Devices;
using Rensatix.Elements;

namespace Rensatix.Forms
{
    public enum HwModel
    {
        Dev512,
        Dev256,
        DevNevim,
        Zero
    }

}
