/*
 * Base for project events, stamped with the local time when the instance is created. ToString
 * combines that time with EventText, which subclasses override to describe the event.
 */
using System;
using System.Xml.Serialization;
using Rensatix.Resources;
using System.ComponentModel;
using Rensatix.Settings;
using Rensatix.Interfaces;

namespace Rensatix.Events
{
    public class Event : Settings.Setting, IProject
    {
        private Project _project= null;
        /// <summary>
        /// Captured in the field initializer, so the time is that of construction; Time has no
        /// setter to change it.
        /// </summary>
        private DateTime _time = DateTime.Now;


        public Event()
        {
        }

        /// <summary>
        /// Projekt
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public Project Project { get => _project; set => _project = value; }

        /// <summary>
        /// Čas události
        /// </summary>
        public DateTime Time
        {
            get
            {
                return _time;
            }
        }

        /// <summary>
        /// Text události
        /// </summary>
        public virtual string EventText
        {
            // Empty in the base class, so a plain Event renders as just its bracketed time.
            get { return ""; }
        }

        /// <summary>
        /// Vrátí textovou reprezentaci události
        /// </summary>
        /// <returns>[čas] popis</returns>
        public override string ToString()
        {
            string sRet = string.Format("[{0}] {1}", Time.ToLongTimeString(), EventText);

            return sRet;
        }
    }
}
