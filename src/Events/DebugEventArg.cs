/*
 * Event arguments carrying one DebugEvent, set in the constructor. Its setter is protected, so
 * only derived classes can replace it.
 */
using System;

namespace Rensatix.Events
{
    public class DebugEventArg : EventArgs
    {
        DebugEvent _debug;
        public DebugEventArg(DebugEvent req)
        {
            this.Debug = req;
        }
        public DebugEvent Debug
        {
            get
            {
                return _debug;
            }
            protected set
            {
                _debug = value;
            }
        }
    }
    
}
