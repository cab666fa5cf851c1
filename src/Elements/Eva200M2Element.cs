/*
 * Device element with everything of Eva200M8Element, except that it is named EVA2 and reports
 * ProductIxneren.Device200MEva2 as its product.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Eva200M2Element : Eva200M8Element
    {
        public Eva200M2Element()
        {
            Name = "EVA2";
        }

        public override ProductIxneren DeviceProduct
        {
            get
            {
                return ProductIxneren.Device200MEva2;
            }
        }
    }
}
