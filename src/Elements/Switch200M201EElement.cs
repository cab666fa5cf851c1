/*
 * Variant of Switch200M214EElement with its own product value and a port count of one 100TX port
 * and no 1000T ports; everything else comes from the base class.
 */
using System.Windows.Forms;
using Rensatix.Items;
using Rensatix.Resources;
using Rensatix.Devices;
using System.Linq.Expressions;

namespace Rensatix.Elements
{
    public class Switch200M201EElement : Switch200M214EElement
    {
        public Switch200M201EElement()
            : base()
        {
        }

        public override Rensatix.Devices.ProductIxneren DeviceProduct
        {
            get
            {
                return ProductIxneren.Device200M201E;
            }
        }

        public override int TotalPort100Tx
        {
            get { return 1; }
        }

        public override int TotalPort1000T
        {
            get { return 0; }
        }
    }
}
