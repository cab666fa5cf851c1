/*
 * Base for named project elements: Name and Description go through the inherited property store,
 * while the project reference is a plain field excluded from XML. Assigning Project stores it and
 * then calls the UpdateProject hook, so subclasses can pass the project on to objects they own.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Rensatix.Attributes;
using Rensatix.Interfaces;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Elements
{
    /// <summary>
    /// Objekt rozhraní
    /// </summary>
    public class Element : Setting, IProject, IDescription
    {
        private Project _project = null;

        public Element()
        {
            Name = TextStrings.Element;
            Description = "";
        }

        /// <summary>
        /// Vrací textovou reprezentaci elementu
        /// </summary>
        /// <returns>Název (Typ)</returns>
        public override string ToString()
        {
            // E.g. a DeviceElement named "Router" gives "Router [DeviceElement]".
            return string.Format("{0} [{1}]", Name, GetType().Name);
        }

        [TranslateDescription("Name")]
        public string Name
        {
            get { return (string)ReadProperty(() => Name); }
            set { WriteProperty(() => Name, value); }
        }

        [TranslateDescription("Description")]
        public string Description
        {
            get { return (string)ReadProperty(() => Description); }
            set { WriteProperty(() => Description, value); }
        }

        /// <summary>
        /// Projekt
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public Project Project
        {
            get { return _project; }
            set 
            { 
                // The field is set before the hook runs, so overrides can read Project as well as
                // the argument.
                _project = value;
                UpdateProject(_project);
            }
        }

        /// <summary>
        /// Metoda volaná pro nastavení projektu.
        /// </summary>
        /// <param name="p"></param>
        protected virtual void UpdateProject(Project p)
        {
        }

    }
}
