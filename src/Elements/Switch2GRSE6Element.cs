using Rensatix.Events;
using Rensatix.Devices;


namespace Rensatix.Elements
{
    class Switch2GRSE6Element : SwitchEElement
    {
        public Switch2GRSE6Element()
        {
        
        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2GRSE6; }
        }

        /// <summary>
        /// Two SFP ports. CreatePorts names them P4 and P5 and sets the first to 1310 and the
        /// second to 1550.
        /// </summary>
        public override int TotalPort1000X
        {
            get
            {
                return 2;
            }
        }


    }
}

namespace Rensatix.Elements
{
    public class Switch2G014Element : Switch2G214Element
    {
        public Switch2G014Element()
        {
        
        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G014; }
        }

        /// <summary>
        /// Zero SFP ports, so CreatePorts adds no 1000X ports for this model.
        /// </summary>
        public override int TotalPort1000X
        {
            get
            {
                return 0;
            }
        }

    }
}
