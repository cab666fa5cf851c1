/*
 * Event-raising collection of WorkspaceItem objects, adding nothing to CollectionBaseEvent.
 */
using Rensatix.Tools;

namespace Rensatix.Items
{
    public class WorkspaceItemCollection : CollectionBaseEvent<WorkspaceItem>
    {
        public WorkspaceItemCollection()
        {
        }
    }
}
