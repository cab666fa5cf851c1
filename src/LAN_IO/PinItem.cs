/*
 * Pin with an on/off state that raises PropertyChanged, passing itself, only when Active actually
 * changes value.
 */
using System.ComponentModel;

namespace LAN_IO
{
    public class PinItem
    {
        private bool _Active;

        public event RefreshEventHandler PropertyChanged;

        public bool Active
        {
            get { return _Active; }
            set
            {
                if (_Active == value) return;
                _Active = value;
                // The event is null while nothing is subscribed, so it is only raised after this
                // check.
                if (PropertyChanged != null)
                {
                    PropertyChanged(new RefreshEventArgs(this));
                }
            }
        }
    }
}
