/*
 * Kinds of text value a control edits: plain text, long text, IP address, mask or MAC.
 */
using System.Windows.Forms;

namespace Rensatix.Controls
{
    public enum TextValueType { Text, LongText, IpAddr, IpMask, MacAdr };
}
