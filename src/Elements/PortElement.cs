/*
 * Base class for device ports. It holds a link status, a back reference to the owning device that
 * is not serialized, and a profile whose setter raises changing and changed notifications.
 * CanConnect decides cable compatibility, by default only between ports of exactly the same
 * runtime type. GetCableCount counts the project cables that end at this port.
 */
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Rensatix.Attributes;
using Rensatix.Profiles;

namespace Rensatix.Elements
{
    /// <summary>
    /// Port přístroje
    /// </summary>
    public class PortElement : Element
    {
        private DeviceElement _parentElement = null;
        private Profile _profile = null;

        public PortElement()
        {
            Status = PortStatus.Unknown;
        }

        /// <summary>
        /// Stav portu
        /// </summary>
        [Browsable(false)]
        public PortStatus Status
        {
            get { return (PortStatus)ReadProperty(() => Status); }
            set { WriteProperty(() => Status, value); }
        }

        /// <summary>
        /// Přístroj, kterému port patří
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public DeviceElement ParentElement
        {
            get { return _parentElement; }
            set { _parentElement = value; }
        }

        /// <summary>
        /// Profil portu
        /// </summary>
        [Browsable(false)]
        [XmlSaveLink]
        public Profile Profile
        {
            get { return _profile; }
            set
            {
                OnPropertyChanging(() => Profile);
                _profile = value;
                OnPropertyChanged(() => Profile);
            }
        }

        /// <summary>
        /// Je možné port propojit s daným portem
        /// </summary>
        public virtual bool CanConnect(PortElement pel)
        {
            // Exact type equality, so a subclass instance never matches its base type here.
            return pel.GetType().Equals(GetType());
        }

        /// <summary>
        /// Počet kabelů projektu připojených k portu
        /// </summary>
        public int GetCableCount()
        {
            // A port outside any project has no cables.
            if (Project == null)
                return 0;

            // A cable whose source and destination are both this port is counted once.
            return Project.Elements.OfType<CableElement>().Count(c => c.SrcPort == this || c.DstPort == this);
        }
    }
}
