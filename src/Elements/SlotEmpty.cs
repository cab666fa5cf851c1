/*
 * A SlotBase whose SlotName and ProductName both return the empty string, leaving every other
 * member to the base class.
 */
#define DEBUG

using System.Linq.Expressions;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Events;
using Rensatix.Items;
using Rensatix.Tools;
using Rensatix.Attributes;
using System.Net.Sockets;

namespace Rensatix.Elements
{
    public class SlotEmpty : SlotBase
    {
        public override string SlotName
        {
            get { return ""; }
        }

        public override string ProductName
        {
            get { return ""; }
        }
    }
}
