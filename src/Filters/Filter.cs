/*
 * Base type for filters that decide whether an event is accepted, kept as a setting and linked to
 * a project.
 */
using System;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;

using Rensatix.Forms;
using Rensatix;
using Rensatix.Settings;
using Rensatix.Events;
using Rensatix.Interfaces;
using System.ComponentModel;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Resources;
using Rensatix.Selrovo;

namespace Rensatix.Filters
{
    public abstract class Filter : Setting, IProject
    {
        /// <summary>
        /// The base rejects every event; a subclass must override this to accept any.
        /// </summary>
        public virtual bool IsAccepted(Event ev)
        {
            return false;
        }

        public override string ToString()
        {
            return String.Format("{0}", GetType().Name);
        }

        Project _project;

        /// <summary>
        /// Excluded from XML serialization and hidden from the property grid, so a loaded filter
        /// has no project until one is assigned.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public Project Project
        {
            set
            {
                _project = value;
            }

            get
            {
                return _project;
            }
        }
    }
}
