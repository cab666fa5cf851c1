/*
 * Switch element that reports product Device200M104E4Plus, overriding its counts to four 100Tx
 * ports and one 100Fx port; the other counts come from SwitchEElement.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Switch200M104EW4PoeElement : SwitchEElement
    {
        public Switch200M104EW4PoeElement()
        {

        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device200M104E4Plus; }
        }

        public override int TotalPort100Tx
        {
            get
            {
                return 4;
            }
        }

        public override int TotalPort100Fx
        {
            get
            {
                return 1;
            }
        }
    }
}
