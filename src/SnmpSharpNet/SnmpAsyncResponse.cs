/*
 * Callback type that receives an async request's result code and its SnmpPacket.
 */
using System.Windows.Forms;

using Rensatix.Devices;
using Rensatix.Items;

namespace SnmpSharpNet
{
    public delegate void SnmpAsyncResponse(AsyncRequestResult result, SnmpPacket packet);

}
