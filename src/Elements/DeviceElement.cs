/*
 * Represents a device with an IP address and a set of ports it owns. The constructor sets a
 * loopback address, lets CreatePorts fill the port list, then makes each port point back to this
 * device and marks it Ignore unless the device is an IxnerenElement. The address is kept as
 * normalized text; IpAddr gives a parsed view of it. CreateCopy and UpdateProject pass copying and
 * the project assignment down to the ports.
 */
using Rensatix.Settings;
using System.ComponentModel;
using System.Xml.Serialization;
using Rensatix.Attributes;
using Rensatix.Devices;
using System.Net;

namespace Rensatix.Elements
{
    /// <summary>
    /// Zákldní přístroj
    /// </summary>
    public class DeviceElement : Element
    {
        /// <summary>
        /// Holds the address text as produced by IPAddress.ToString, or the loopback text after a
        /// failed parse.
        /// </summary>
        private string _ipAddress;
        /// <summary>
        /// Initialized at declaration, so the collection already exists when the constructor calls
        /// CreatePorts.
        /// </summary>
        PortElementCollection _ports = new PortElementCollection();

        public DeviceElement()
        {
            IpAddr = IPAddress.Loopback;

            // CreatePorts is virtual, so a subclass override runs here before that subclass's own
            // constructor body.
            CreatePorts();

            foreach (PortElement pel in Ports)
            {
                pel.ParentElement = this;

                // With Ignore set, a cable's status follows only the port at its other end (see
                // CableElement.UpdateStatus).
                if(!(this is IxnerenElement))
                    pel.Status = PortStatus.Ignore;
            }
        }

        /// <summary>
        /// Konfigurační záznam SML
        /// </summary>
        [Browsable(false)]
        public SMLConfig DeviceConfig
        {
            get { return (SMLConfig)ReadProperty(() => DeviceConfig); }
            set { WriteProperty(() => DeviceConfig, value); }
        }

        [Browsable(false)]
        public SMLConfig DeviceUpdate
        {
            get { return (SMLConfig)ReadProperty(() => DeviceUpdate); }
            set { WriteProperty(() => DeviceUpdate, value); }
        }

        /// <summary>
        /// Graf. objekt devicu
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public Device Device
        {
            get { return (Device)ReadProperty(() => Device); }
            set { WriteProperty(() => Device, value); }
        }

        /// <summary>
        /// IP adrese přístroje
        /// </summary>
        [TranslateDescription("IpAddress")]
        public string IpAddress
        {
            get { return _ipAddress; }
            set
            {
                // Change notifications bracket the store even when the input is rejected and
                // replaced by loopback.
                OnPropertyChanging(() => IpAddress);

                try
                {
                    IPAddress ip = IPAddress.Parse(value);
                    _ipAddress = ip.ToString();
                }
                catch
                {
                    _ipAddress = IPAddress.Loopback.ToString();
                }

                OnPropertyChanged(() => IpAddress);
            }
        }

        /// <summary>
        /// Adresa přístroje
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public IPAddress IpAddr
        {
            // Parses the stored text on every read; the setter only stores parsed or loopback
            // values.
            get { return IPAddress.Parse(IpAddress); }
            set { IpAddress = value.ToString(); }
        }

        /// <summary>
        /// Seznam portu přístroje
        /// </summary>
        [Browsable(false)]
        [XmlDoNotCreate()]
        public PortElementCollection Ports
        {
            get { return _ports; }
        }

        public override Setting CreateCopy()
        {
            // Gives the copy its own collection, filled with copies of each port re-parented to
            // the copy, so copy and original share no port list.
            DeviceElement vc = (DeviceElement)base.CreateCopy();
            vc._ports = new PortElementCollection();

            foreach (PortElement pel in Ports)
            {
                PortElement pc = (PortElement)pel.CreateCopy();
                pc.ParentElement = vc;
                vc.Ports.Add(pc);
            }

            return vc; 
        }

        /// <summary>
        /// Tvoří základní strukturu portů.
        /// </summary>
        protected virtual void CreatePorts()
        {
            // Default layout is a single PortTwistElement; subclasses override this to define
            // their ports.
            PortElement pel = new PortTwistElement();
            Ports.Add(pel);
        }

        protected override void UpdateProject(Project p)
        {
            // Hands the project to the port collection whenever Element.Project is assigned.
            Ports.Project = p;
        }
    }
}
