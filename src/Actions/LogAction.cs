using Rensatix.Events;

namespace Rensatix.Actions
{
    public class LogAction : EventAction
    {
        public override void DoAction(Event e)
        {
            this.Project.Events.Add(e);
        }
    }
}
