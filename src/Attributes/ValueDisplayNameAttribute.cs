/*
 * Attribute that bundles four values, all stored unchanged by the constructor: a name, a group, a
 * description text and a bool flag. All four stay writable afterwards through their properties.
 */
using System;

namespace Rensatix.Attributes
{
    // Display name of a property in the PPX tables: text, group (e.g. "out", "audio", "waiting"), description, status column
    public class ValueDisplayNameAttribute : Attribute
    {
        private string name;
        private string group;
        private string description;
        private bool status;

        /// <summary>
        /// The arguments come in the order name, group, description, flag; none is validated, so
        /// nulls pass through.
        /// </summary>
        public ValueDisplayNameAttribute(string n, string g, string d, bool s)
        {
            Name = n;
            Group = g;
            Description = d;
            Status = s;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Group
        {
            get { return group; }
            set { group = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
