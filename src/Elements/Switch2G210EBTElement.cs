using Rensatix.Devices;

namespace Rensatix.Elements
{
    /// <summary>
    /// 2G-2.1.0.EBT: porty P5 (1000T), P6 a P7 (1000X), bez sběrnice RS485
    /// </summary>
    public class Switch2G210EBTElement : SwitchEElement
    {
        public Switch2G210EBTElement()
        {
        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G210EBT; }
        }

        /// <summary>
        /// One 1000T and two 1000X ports; SwitchEElement.CreatePorts adds no RS485 port for this
        /// type.
        /// </summary>
        public override int TotalPort1000T
        {
            get { return 1; }
        }

        public override int TotalPort1000X
        {
            get { return 2; }
        }
    }
}
