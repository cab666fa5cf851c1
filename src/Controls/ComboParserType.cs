/*
 * Lists the value kinds a combo parser handles: device id, input or output register, and input or
 * output bit.
 */
using System.Windows.Forms;

namespace Rensatix.Controls
{
public enum ComboParserType { DeviceId, RegisterIn, RegisterOut, BitIn, BitOut };
}
