/*
 * Fiber port type that adds nothing to PortFiberElement.
 */
namespace Rensatix.Elements
{
    public class Port100FxElement : PortFiberElement
    {
        public Port100FxElement()
        {
        }
    }
}
