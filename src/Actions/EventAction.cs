/*
 * Base for event-driven actions: Process runs each event through this action's filter collection
 * and calls the overridable DoAction only for accepted events; the base DoAction does nothing.
 */
using Rensatix.Resources;
using Rensatix.Settings;
using Rensatix.Filters;
using Rensatix.Interfaces;
using Rensatix.Events;

namespace Rensatix.Actions
{
    public abstract class EventAction : Setting, IProject
    {
        private FilterCollection _filters;

        public EventAction()
        {
            _filters = new FilterCollection();
            this.Project = new Settings.Project();
        }

        public virtual void DoAction(Event e)
        {
            
        }

        public void Process(Event ev)
        {
            if(this.Filters.IsAccepted(ev))
            {
                this.DoAction(ev);
            }
        }

        public FilterCollection Filters
        {
            get
            {
                return _filters;
            }
        }

        /// <summary>
        /// Not serialized or shown in property grids; the constructor assigns a fresh Project so it
        /// starts non-null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public Project Project
        {
            get;
            set;
        }
    }
}
