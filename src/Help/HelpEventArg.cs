/*
 * Event arguments carrying one HelpReq; it is set in the constructor, and only this class or a
 * subclass can replace it.
 */
using System;

namespace Rensatix.Help
{
    public class HelpEventArg : EventArgs
    {
        HelpReq _request;

        public HelpEventArg(HelpReq req)
        {
            this.Request = req;
        }

        public HelpReq Request
        {
            get
            {
                return _request;
            }
            protected set
            {
                _request = value;
            }
        }
    }
}
