/*
 * Event-raising collection of Workspace objects, adding nothing to CollectionBaseEvent.
 */
using Rensatix.Tools;

namespace Rensatix.Items
{
    public class WorkspaceCollection : CollectionBaseEvent<Workspace>
    {
        public WorkspaceCollection()
        {
        }
    }
}
