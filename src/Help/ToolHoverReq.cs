using System;

namespace Rensatix.Help
{
    public class ToolHoverReq : HelpReq
    {
        /* Constructors & Destructors */
        public ToolHoverReq(String menuName)
        {
            Name = menuName;
        }

        /* Properties */
        public String Name
        {
            get;
            // Protected set, so only this class and its subclasses can change the name after
            // construction.
            protected set;
        }

        /* Key: Overridden from HelpReq.
         * Overridden Key allows for:
         * 1) Tool Tips
         * 2) Instructions != Tool Tips.
         * 
         * To make the connexion, simply
         * link a tool tip control to this
         * key in the database. */
        public override String Key
        {
            get
            {
                // The key is "TOOL:" followed by Name, so a Name of "Save" gives "TOOL:Save".
                return String.Format("TOOL:{1}", base.Key, Name);
            }
        }
    }
}
