/*
 * Event handler signature for device operations, carrying DeviceOperationEventArgs.
 */
using Rensatix.Controls;

namespace Rensatix.Devices
{
public delegate void DeviceOperation(object sender, DeviceOperationEventArgs e);
}
