/*
 * Holds one port profile's settings in plain backing fields: a VLAN table id, a name, ingress and
 * egress flags, a priority, two rate limits and an egress multicast flag. The setters only assign,
 * so changing a value raises none of the base class's change events. The base class's reflection
 * copy can still move these values between instances, since each property is public with both a
 * getter and a setter.
 */
using System.Text;

namespace Rensatix.Settings
{
    public class PortProfileItem : FormSetting
    {
        private int _VlanTableId;

        public int VlanTableId
        {
            get { return (_VlanTableId); }
            set { _VlanTableId = value; }
        }

        private string _Name;

        public string Name
        {
            get { return (_Name); }
            set { _Name = value; }
        }

        private bool _IngressEnabled;

        public bool IngressEnabled
        {
            get { return (_IngressEnabled); }
            set { _IngressEnabled = value; }
        }

        private bool _EgressEnabled;

        public bool EgressEnabled
        {
            get { return (_EgressEnabled); }
            set { _EgressEnabled = value; }
        }


        private int _Priority;

        public int Priority
        {
            get { return (_Priority); }
            set { _Priority = value; }
        }

        // ingress rate limit.
        private int _IngressLimit;

        public int IngressLimit
        {
            get { return (_IngressLimit); }
            set { _IngressLimit = value; }
        }

        private bool _EgressMulticast;

        public bool EgressMulticast
        {
            get { return (_EgressMulticast); }
            set { _EgressMulticast = value; }
        }

        // egress rate limit.
        private int _EgressLimit;

        public int EgressLimit
        {
            get { return (_EgressLimit); }
            set { _EgressLimit = value; }
        }




        /// <summary>
        /// Name starts as "New", so a fresh profile already has a label to show.
        /// </summary>
        public PortProfileItem()
            : base()
        {
            this.Name = "New";
        }

        /// <summary>
        /// Returns just the name; a null Name formats as an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}", this.Name);

            return (sb.ToString());
        }
    }
}
