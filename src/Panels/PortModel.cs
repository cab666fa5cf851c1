/*
 * Four port models: Device is zero, then Backbone, Dev16 and DeviceSmall.
 */
using System.Windows.Forms;

using Rensatix.Elements;
using Rensatix.Items;
using Rensatix.Panels;
using Rensatix.Devices;

namespace Rensatix.Panels
{
    public enum PortModel
    {
        Device,
        Backbone,
        Dev16,
        DeviceSmall
    }

}
