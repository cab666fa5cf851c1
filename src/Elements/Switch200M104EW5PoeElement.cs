/*
 * A SwitchEElement variant that reports product Device200M104E5Plus, four 100Tx copper ports and
 * one 100Fx fiber port. Everything else comes from the base class.
 */
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Elements
{
    public class Switch200M104EW5PoeElement : SwitchEElement
    {
        public Switch200M104EW5PoeElement()
        {
        }

        public override ProductIxneren DeviceProduct
        {
            get
            {
                return ProductIxneren.Device200M104E5Plus;
            }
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
