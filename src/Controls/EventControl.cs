/*
 * Mirrors a project's event collection and debug messages into two list boxes. ProjectInstall
 * clears the event list, subscribes to the project's add, remove and debug notifications and
 * copies in the existing events; ProjectUninstall removes those same subscriptions. Each handler
 * reposts itself to the UI thread with BeginInvoke when it is called from another thread, then
 * updates its list.
 */
using System;
using System.Windows.Forms;
using Rensatix.Events;
using Rensatix.Settings;
using Rensatix.Tools;

namespace Rensatix.Controls
{
    /// <summary>
    /// Events panel of the main window: the project events and the debug log.
    /// </summary>
    public partial class EventControl : ProjectUserControl
    {
        public EventControl()
        {
            InitializeComponent();
        }

        protected override void ProjectInstall(Project p)
        {
            // The list is cleared before the null check, so switching to no project empties it;
            // the debug list keeps its entries.
            lb_Events.Items.Clear();
            if (p == null) return;
            p.Events.ItemAdded += new EventHandler<ItemEventArg<Event>>(Events_ItemAdded);
            p.Events.ItemRemoved += new EventHandler<ItemEventArg<Event>>(Events_ItemRemoved);
            p.DebugEvent += new EventHandler<DebugEventArg>(Project_DebugEvent);
            foreach (Event ev in p.Events)
            {
                lb_Events.Items.Add(ev);
            }
        }

        protected override void ProjectUninstall(Project p)
        {
            if (p == null) return;
            // A new delegate still unsubscribes, because delegates for the same method on the same
            // instance compare equal.
            p.Events.ItemAdded -= new EventHandler<ItemEventArg<Event>>(Events_ItemAdded);
            p.Events.ItemRemoved -= new EventHandler<ItemEventArg<Event>>(Events_ItemRemoved);
            p.DebugEvent -= new EventHandler<DebugEventArg>(Project_DebugEvent);
        }

        void Events_ItemAdded(object sender, ItemEventArg<Event> e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the raising thread does not
                // wait for the UI.
                BeginInvoke(new EventHandler<ItemEventArg<Event>>(Events_ItemAdded), sender, e);
                return;
            }
            lb_Events.Items.Add(e.Item);
            // Scrolls so that the newest entry is visible.
            lb_Events.TopIndex = lb_Events.Items.Count - 1;
        }

        void Events_ItemRemoved(object sender, ItemEventArg<Event> e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<ItemEventArg<Event>>(Events_ItemRemoved), sender, e);
                return;
            }
            lb_Events.Items.Remove(e.Item);
        }

        void Project_DebugEvent(object sender, DebugEventArg e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<DebugEventArg>(Project_DebugEvent), sender, e);
                return;
            }
            lb_Debug.Items.Add(e.Debug);
            lb_Debug.TopIndex = lb_Debug.Items.Count - 1;
        }
    }
}
