/*
 * Port list type built on CollectionBaseEvent with no additions of its own.
 */
using Rensatix.Tools;

namespace Rensatix.Elements
{
    public class PortElementCollection : CollectionBaseEvent<PortElement>
    {
        public PortElementCollection()
        {
        }
    }
}
