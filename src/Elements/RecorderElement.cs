/*
 * Device element type that keeps all DeviceElement behaviour and is built through the base
 * constructor.
 */
using Rensatix.Resources;
using Rensatix.Tools;

namespace Rensatix.Elements
{
    public class RecorderElement : DeviceElement
    {
        public RecorderElement() : base()
        {
        }
    }
}
