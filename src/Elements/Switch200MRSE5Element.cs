/*
 * Switch element that reports its product and overrides only the 100Fx count, giving one such
 * port; the other counts come from SwitchEElement.
 */
namespace Rensatix.Elements
{
    using Rensatix.Devices;
    
    class Switch200MRSE5Element : SwitchEElement
    {
        public Switch200MRSE5Element()
		{

		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device200MRSE5; }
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
