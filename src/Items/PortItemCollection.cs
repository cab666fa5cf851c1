using Rensatix.Tools;

namespace Rensatix.Items
{
    /// <summary>
    /// This is a PortItem collection built on CollectionBaseEvent and adds no members of its own.
    /// </summary>
    public class PortItemCollection : CollectionBaseEvent<PortItem>
    {
        public PortItemCollection()
        {
        }
    }
}
