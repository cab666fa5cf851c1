using Rensatix.Items;
using Rensatix.Events;
using Rensatix.Devices;
using Rensatix.Filters;

namespace Rensatix.Elements
{
    /// <summary>
    /// Four 100Tx and two 100Fx ports; 1000T is set to zero explicitly.
    /// </summary>
    public class Switch200M204ECAElement : SwitchEElement
    {
        public Switch200M204ECAElement()
        {
            
        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device200M204ECA; }
        }

        public override int TotalPort100Tx
        {
            get
            {
                return 4;
            }
        }

        public override int TotalPort1000T
        {
            get
            {
                return 0;
            }
        }

        public override int TotalPort100Fx
        {
            get
            {
                return 2;
            }
        }
    }

    /// <summary>
    /// Same ports as the ECA variant; only the product differs.
    /// </summary>
    public class Switch200M204ECBElement : Switch200M204ECAElement
    {
        public Switch200M204ECBElement()
        {

        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device200M204ECB; }
        }

    }
}


namespace Rensatix.Elements
{
    /// <summary>
    /// Same port totals as Switch200M104EW4Element, with its own product value.
    /// </summary>
    public class Switch200M104EW5Element : SwitchEElement
    {
        public Switch200M104EW5Element()
        {

        }

        public override ProductIxneren DeviceProduct
        {
            // As in the EW4 variant, the product value drops the W of the class name.
            get { return ProductIxneren.Device200M104E5; }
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
