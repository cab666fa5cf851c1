/*
 * Defines the abstract drawing element for Ixneren network devices: it keeps the device's stored
 * settings and drives one live connection to the real device. The constructor seeds default
 * credentials and stamps the element with the newest configuration version for its product.
 * CreateIxnerenElement picks the concrete element subclass from a device's product. The monitor
 * methods share one MonitorDev object: MonitorConnect creates and connects it lazily, the login
 * helpers run against it, and MonitorRestart or MonitorDisconnect drop it so the next connect
 * builds a fresh one. Every login helper reads MonitorDev without a null check, so MonitorConnect
 * must run first, as the MonitorConnectUser and MonitorConnectMaster paths do.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Xml.Serialization;
using Rensatix.Devices;
using Rensatix.Attributes;
using Rensatix.Forms;
using Rensatix.Resources;

namespace Rensatix.Elements
{
    /// <summary>
    /// clasa abstracta pentru elementele din monitoring reprezentand toate switch-urile de pe retea
    /// modelul've va mosteni toate propietatile specifice retelei
    /// de aici vor mosteni toate switch-urile,numotube-urile,adam-urile ..etc
    /// in fiecare va avea propriul desen unic
    /// contine si propiul DeviceIxneren pt interfatarea cu fiecare in parte si a realiza comunicarea
    /// </summary>
    public abstract class IxnerenElement : DeviceElement
    {
        /// <summary>
        /// Mutex shared by MonitorRestart and MonitorDisconnect(bool); a thread that calls WaitOne
        /// blocks while another thread holds it, and only the owning thread may release it.
        /// </summary>
        private System.Threading.Mutex mut = new Mutex();

        /// <summary>
        /// Seeds the defaults that a new element carries before the user or a loaded project
        /// changes them; the values go through WriteProperty like any later edit.
        /// </summary>
        public IxnerenElement()
        {
            ConfigForm = null;
            Poe = 0;
            UserPassword = "ixneren";
            SnmpV2CommunityRead = "read";
            SnmpV3User = "user";
            SnmpV3Auth = "useruser";
            SnmpV3Priv = "useruser";
            Accessories = new Dictionary<string, int>();
            // This later assignment overrides the earlier Poe = 0, so a new element starts with
            // Poe set to 1 (active).
            Poe = 1;
            PowerSource = "";
            Modification = "";
            Serial = "";
            // LastVersion reads the virtual DeviceProduct, and in C# that call reaches the derived
            // override even from this base constructor, so each subclass starts at the newest
            // version for its own product.
            Version = LastVersion;
            // Starts with an empty LLDP cable record so Lldp is not null on a new element; it is
            // XmlIgnore, so a deserialized element gets this fresh instance too.
            Lldp = new LldpCableConnection();
        }

        /// <summary>
        /// intoarce ultima versiune pentru elementul curent
        /// </summary>
        [Browsable(false), XmlIgnore]
        public int LastVersion
        {
            get
            {
                // Looks up the newest configuration version for DeviceProduct; the base class
                // reports ProductIxneren.Unknown, so the result depends on what the subclass
                // overrides.
                return Resources.DeviceConfig.GetLastVersion(DeviceProduct);
            }
        }

        /// <summary>
        /// set or get the product version
        /// </summary>
        [TranslateDescription("Version")]
        public int Version
        {
            get { return (int)ReadProperty(() => Version); }
            // DeviceConfig is cleared before the new version is stored, so any configuration tied
            // to the previous version is not kept alongside the new number.
            set { DeviceConfig = null;  WriteProperty(() => Version, value); }
        }

        /// <summary>
        /// set or get the device serial number
        /// </summary>
        [TranslateDescription("Serial"), ReadOnly(true)]
        public string Serial
        {
            get { return (string)ReadProperty(() => Serial); }
            set { WriteProperty(() => Serial, value); }
        }

        /// <summary>
        /// generator pentru Elementul de desen de tip Ixneren Device in functie de produsul din formularul primit
        /// </summary>
        public static IxnerenElement CreateIxnerenElement(EthernetIxnerenDevice p)
        {
            // Stays null for any product without a matching case below, and the caller receives
            // that null.
            IxnerenElement elem = null;
            switch (p.Product)
            {
                // Device200M14 has no element class here, so this product yields null.
                case ProductIxneren.Device200M14:
                    break;
                case ProductIxneren.Device200M210:
                    elem = new Switch200M210Element();
                    break;
                case ProductIxneren.DeviceIplogDelta1:
                    elem = new IplogDelta1Element();
                    break;
                case ProductIxneren.DeviceIplogDelta2:
                    elem = new IplogDelta2Element();
                    break;
                case ProductIxneren.DeviceIplogDelta2GSM:
                    elem = new IplogDelta2GSMElement();
                    break;
                case ProductIxneren.Device200M210E:
                    elem = new Switch200M210EElement();
                    break;
                case ProductIxneren.Device200M201E:
                    elem = new Switch200M201EElement();
                    break;
                case ProductIxneren.Device200M214:
                    elem = new Switch200M214Element();
                    break;
                case ProductIxneren.Device200M214E:
                    elem = new Switch200M214EElement();
                    break;
                case ProductIxneren.Device200M214EPlus:
                    elem = new Switch200M214EPlusElement();
                    break;
                // Device200M23 also yields null, like Device200M14.
                case ProductIxneren.Device200M23:
                    break;
                case ProductIxneren.Device2G014:
                    elem = new Switch2G014Element();
                    break;
                case ProductIxneren.Device2G014E:
                    elem = new Switch2G014EElement();
                    break;
                case ProductIxneren.Device2G018E:
                    elem = new Switch2G018EElement();
                    break;
                case ProductIxneren.Device2G018EC:
                    elem = new Switch2G018ECElement();
                    break;
                case ProductIxneren.Device2G210:
                    elem = new Switch2G210Element();
                    break;
                case ProductIxneren.Device2G210E:
                    elem = new Switch2G210EElement();
                    break;
                case ProductIxneren.Device2G201E:
                    elem = new Switch2G201EElement();
                    break;
                case ProductIxneren.Device2G230E:
                    elem = new Switch2G230EElement();
                    break;
                case ProductIxneren.Device2G214:
                    elem = new Switch2G214Element();
                    break;
                case ProductIxneren.Device2G214E:
                    elem = new Switch2G214EElement();
                    break;
                case ProductIxneren.Device2G214EPlus:
                    elem = new Switch2G214EPlusElement();
                    break;
                case ProductIxneren.Device2G217E:
                    elem = new Switch2G217EElement();
                    break;
                case ProductIxneren.DeviceLan485:
                    elem = new Lan485Element();
                    break;
                case ProductIxneren.DeviceLan485Mini:
                    elem = new Lan485MiniElement();
                    break;
                case ProductIxneren.DeviceLan232Mini:
                    elem = new Lan232MiniElement();
                    break;
                case ProductIxneren.DeviceRingIo:
                    elem = new RingIoElement();
                    break;
                case ProductIxneren.Device200MRSE4:
                    elem = new Switch200MRSE4Element();
                    break;
                case ProductIxneren.Device200MRSE5:
                    elem = new Switch200MRSE5Element();
                    break;
                case ProductIxneren.Device200MRSE6:
                    elem = new Switch200MRSE6Element();
                    break;
                case ProductIxneren.Device2GRSE4:
                    elem = new Switch2GRSE4Element();
                    break;
                case ProductIxneren.Device2GRSE5:
                    elem = new Switch2GRSE5Element();
                    break;
                case ProductIxneren.Device2GRSE6:
                    elem = new Switch2GRSE6Element();
                    break;
                case ProductIxneren.Device200M104E4:
                    elem = new Switch200M104EW4Element();
                    break;
                case ProductIxneren.Device200M104E4Plus:
                    elem = new Switch200M104EW4PoeElement();
                    break;
                case ProductIxneren.Device200M104E5:
                    elem = new Switch200M104EW5Element();
                    break;
                case ProductIxneren.Device200M104E5Plus:
                    elem = new Switch200M104EW5PoeElement();
                    break;
                case ProductIxneren.Device2G104E4:
                    elem = new Switch2G104EW4Element();
                    break;
                case ProductIxneren.Device2G104E4Plus:
                    elem = new Switch2G104EW4PoeElement();
                    break;
                case ProductIxneren.Device2G104E5:
                    elem = new Switch2G104EW5Element();
                    break;
                case ProductIxneren.Device2G104E5Plus:
                    elem = new Switch2G104EW5PoeElement();
                    break;
                case ProductIxneren.Device2G204ECA:
                    elem = new Switch2G204ECAElement();
                    break;
                case ProductIxneren.Device2G204ECB:
                    elem = new Switch2G204ECBElement();
                    break;
                case ProductIxneren.Device200M204ECA:
                    elem = new Switch200M204ECAElement();
                    break;
                case ProductIxneren.Device200M204ECB:
                    elem = new Switch200M204ECBElement();
                    break;
                case ProductIxneren.Device2G210EBT:
                    elem = new Switch2G210EBTElement();
                    break;
                case ProductIxneren.DeviceBackbone22:
                    // The backbone is the one product built through a factory instead of a
                    // constructor; it receives p.Detail so the factory can choose a variant from
                    // that detail.
                    elem = Backbone22Element.NewBackbone(p.Detail);
                    break;
                case ProductIxneren.Device200MEva2:
                    elem = new Eva200M2Element();
                    break;
                case ProductIxneren.Device200MEva8:
                    elem = new Eva200M8Element();
                    break;
                case ProductIxneren.Device200MAdam2:
                    elem = new Adam200M2Element();
                    break;
                case ProductIxneren.Device200MAdam8:
                    elem = new Adam200M8Element();
                    break;
                case ProductIxneren.DeviceEipi:
                    elem = new EipiElement();
                    break;
                case ProductIxneren.Device2G6S116E:
                    elem = new Switch2G6S116EElement();
                    break;
                case ProductIxneren.Device2G6S116F:
                    elem = new Switch2G6S116FElement();
                    break;
                case ProductIxneren.Device2G2710F:
                    elem = new Switch2G2710FElement();
                    break;
                case ProductIxneren.DeviceVoIPA:
                    elem = new VoIPAElement();
                    break;
            }
            // Callers must check for null: Device200M14, Device200M23 and every product not listed
            // in the switch return no element.
            return elem;
        }

        /// <summary>
        /// intoarce produsul retea suportat 
        /// </summary>
        [Browsable(false)]
        public virtual ProductIxneren DeviceProduct
        {
            // Base value for elements that do not override it; LastVersion, MonitorConnect and the
            // constructor all pass this product on, so an override is what ties a subclass to its
            // real device type.
            get { return ProductIxneren.Unknown; }
        }

        /// <summary>
        /// get or set the user password for ixneren ixnerenElement
        /// in functie si de setul device-ului doar daca exista
        /// </summary>
        [TranslateDescription("UserPassword")]
        public string UserPassword
        {
            // MonitorConnectUser sends this password when the detected protocol is neither SNMPv2c
            // nor SNMPv3.
            get { return (string)ReadProperty(() => UserPassword); }
            set
            {
                WriteProperty(() => UserPassword, value);
            }
        }

        /// <summary>
        /// get or set the community for snmpv2c protocol
        /// if the device has the snmpv2c
        /// </summary>
        [TranslateDescription("SnmpV2CommunityRead")]
        public string SnmpV2CommunityRead
        {
            // Read community used by MonitorConnectUser when the device answers over SNMPv2c.
            get { return (string)ReadProperty(() => SnmpV2CommunityRead); }
            set
            {
                WriteProperty(() => SnmpV2CommunityRead, value);
            }
        }
        /// <summary>
        /// get or set the user for snmpv3 protocol
        /// if the device has the snmpv3
        /// </summary>
        [TranslateDescription("SnmpV3User")]
        public string SnmpV3User
        {
            // SNMPv3 user; MonitorConnectUser sends it together with SnmpV3Auth and SnmpV3Priv
            // when the device answers over SNMPv3.
            get { return (string)ReadProperty(() => SnmpV3User); }
            set
            {
                WriteProperty(() => SnmpV3User, value);
            }
        }
        /// <summary>
        /// get or set the authetincation password for snmpv3 protocol
        /// if the device has the snmpv3
        /// </summary>
        [TranslateDescription("SnmpV3Auth")]
        public string SnmpV3Auth
        {
            get { return (string)ReadProperty(() => SnmpV3Auth); }
            set
            {
                WriteProperty(() => SnmpV3Auth, value);
            }
        }

        /// <summary>
        /// get or set the private password for snmpv3 protocol
        /// if the device has the snmpv3
        /// </summary>
        [TranslateDescription("SnmpV3Priv")]
        public string SnmpV3Priv
        {
            get { return (string)ReadProperty(() => SnmpV3Priv); }
            set
            {
                WriteProperty(() => SnmpV3Priv, value);
            }
        }

        /// <summary>
        /// get or set the modification for element device
        /// </summary>
        [Browsable(false)]
        public string Modification
        {
            get { return (string)ReadProperty(() => Modification); }
            set
            {
                WriteProperty(() => Modification, value);
            }
        }

        /// <summary>
        /// get or set the power source
        /// </summary>
        [Browsable(false)]
        public string PowerSource
        {
            get { return (string)ReadProperty(() => PowerSource); }
            set
            {
                WriteProperty(() => PowerSource, value);
            }
        }

        /// <summary>
        /// get or set the poe: 0-inactive, 1-active
        /// </summary>
        [Browsable(false)]
        public int Poe
        {
            // Holds 0 or 1 by the documented convention; the setter stores any int without
            // checking the range.
            get { return (int)ReadProperty(() => Poe); }
            set
            {
                WriteProperty(() => Poe, value);
            }
        }

        /// <summary>
        /// Maps a string key to an int count; XmlIgnore keeps it out of saved projects, so after
        /// loading it is whatever the constructor built.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public Dictionary<string, int> Accessories { get; set; }

        /// <summary>
        /// form of configuration for element
        /// </summary>
        [Browsable(false), XmlIgnore]
        public System.Windows.Forms.Form ConfigForm { get; set; }

        /// <summary>
        /// device ixneren
        /// interface for realy device
        /// </summary>
        [Browsable(false), XmlIgnore]
        public DeviceIxneren MonitorDev { get; set; }

        /// <summary>
        /// lldp
        /// </summary>
        [Browsable(false), XmlIgnore]
        public LldpCableConnection Lldp { get; set; }

        public void MonitorConnect()
        {
            // Builds the device interface only once, from the product, the current Version and the
            // IP address as text; later Version or IpAddr edits take effect only after MonitorDev
            // is cleared by MonitorRestart or MonitorDisconnect(bool).
            if (MonitorDev == null)
            {
                MonitorDev = DeviceIxneren.GetIxnerenDevice(DeviceProduct, Version, IpAddr.ToString());
            }
            // Connects only when the existing link is down, so repeated calls on a live device
            // send no new connection.
            if (!MonitorDev.Con.IsConnected )
            {
                MonitorDev.Connect();
            }
        }

        public DevProtocol MonitorProtocolDetected()
        {
            // Reports which protocol the connection found; MonitorConnect must have run first,
            // since a null MonitorDev throws here.
            return MonitorDev.Con.ProtocolDetected;
        }

        public LoginLevelIxnerenDevice MonitorLoginSnmpV2c(string comm)
        {
            // The login result is read back from MonitorDev.Level, not from the login call, so
            // callers compare that level with the one they wanted.
            MonitorDev.LoginSnmpV2c(comm);
            return MonitorDev.Level;
        }

        public LoginLevelIxnerenDevice MonitorLoginSnmpV3(string usr, string auth, string priv)
        {
            MonitorDev.LoginSnmpV3(usr, auth, priv);
            return MonitorDev.Level;
        }

        public void MonitorChangeSnmpV2c(LoginLevelIxnerenDevice lev, string comm)
        {
            // Changes the SNMPv2c community for the given level on the device; like the other
            // helpers it needs a connected MonitorDev.
            MonitorDev.ChangeSnmpv2c(lev, comm);
        }

        public void MonitorChangeSnmpV3(LoginLevelIxnerenDevice lev, string usr, string auth, string priv)
        {
            MonitorDev.ChangeSnmpv3(lev, usr,auth,priv);
        }

        public LoginLevelIxnerenDevice MonitorLogin(LoginLevelIxnerenDevice lev, string pw)
        {
            MonitorDev.Login(lev, pw);
            return MonitorDev.Level;
        }

        public void MonitorConnectUser()
        {
            // The login must end at exactly this level; the check below does not accept any other
            // level the device returns.
            LoginLevelIxnerenDevice lev = LoginLevelIxnerenDevice.User;

            MonitorConnect();

            LoginLevelIxnerenDevice resuser = LoginLevelIxnerenDevice.Unknown;
            // Picks the credentials from the detected protocol: the stored read community for
            // SNMPv2c, the stored SNMPv3 triple for SNMPv3, otherwise UserPassword at User level.
            switch (MonitorProtocolDetected())
            {
                case DevProtocol.Snmpv2c:
                    resuser = MonitorLoginSnmpV2c(SnmpV2CommunityRead);
                    break;
                case DevProtocol.Snmpv3:
                    resuser = MonitorLoginSnmpV3(SnmpV3User, SnmpV3Auth, SnmpV3Priv);
                    break;
                default:
                    resuser = MonitorLogin(lev, UserPassword);
                    break;
            }
            // For example, if the stored community logs in at Unknown, resuser is not User and
            // BadPasswordException is thrown; the connection made by MonitorConnect stays open.
            if (resuser != lev) throw new BadPasswordException();
        }

        public void MonitorConnectMasterDialog()
        {
            // Unlike MonitorConnectMaster, this variant never tries stored credentials and always
            // asks the user for them in a dialog.
            LoginLevelIxnerenDevice lev = LoginLevelIxnerenDevice.Master;

            MonitorConnect();

            LoginLevelIxnerenDevice resmaster = LoginLevelIxnerenDevice.Unknown;
            switch (MonitorProtocolDetected())
            {
                case DevProtocol.Snmpv2c:
                    EnterSnmp2Form f2 = new EnterSnmp2Form();
                    // Closing the dialog with anything other than OK throws a plain Exception, so
                    // callers can tell a cancel apart from a BadPasswordException for wrong
                    // credentials.
                    if (f2.ShowDialog() != System.Windows.Forms.DialogResult.OK) throw new Exception();
                    resmaster = MonitorLoginSnmpV2c(f2.Community);
                    if (resmaster != lev) throw new BadPasswordException();
                    break;
                case DevProtocol.Snmpv3:
                    EnterSnmp3Form f3 = new EnterSnmp3Form();
                    if (f3.ShowDialog() != System.Windows.Forms.DialogResult.OK) throw new Exception();
                    resmaster = MonitorLoginSnmpV3(f3.Username, f3.Auth, f3.Priv);
                    if (resmaster != lev) throw new BadPasswordException();
                    break;
                default:
                    EnterPasswordForm fp = new EnterPasswordForm();
                    // The plain password form is generic, so its label is set to the
                    // master-password prompt before it is shown.
                    fp.LabelText = InfoStrings.EnterMasterPassword;
                    if (fp.ShowDialog() != System.Windows.Forms.DialogResult.OK) throw new Exception();
                    resmaster = MonitorLogin(LoginLevelIxnerenDevice.Master, fp.Password);
                    if (resmaster != LoginLevelIxnerenDevice.Master) throw new BadPasswordException();
                    break;
            }
            // Any path that leaves the switch still below Master level ends in
            // BadPasswordException.
            if (resmaster != lev) throw new BadPasswordException();
        }
        public void MonitorConnectMaster()
        {
            // Tries the project-wide master credentials first and prompts only if they do not
            // reach Master level.
            LoginLevelIxnerenDevice lev = LoginLevelIxnerenDevice.Master;
            MonitorConnect();

            LoginLevelIxnerenDevice resmaster = LoginLevelIxnerenDevice.Unknown;
            switch (MonitorProtocolDetected())
            {
                case DevProtocol.Snmpv2c:
                    // Uses the project's write community, not the element's read community, since
                    // a write community is what can give Master level.
                    resmaster = MonitorLoginSnmpV2c(Project.SnmpV2ComunityWrite);
                    if (resmaster != lev)
                    {
                        // Second attempt with a community the user types in; if that also fails,
                        // BadPasswordException is thrown, and a cancelled dialog throws a plain
                        // Exception.
                        EnterSnmp2Form f = new EnterSnmp2Form();
                        if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK) throw new Exception();
                        resmaster = MonitorLoginSnmpV2c(f.Community);
                        if (resmaster != lev) throw new BadPasswordException();
                    }
                    break;
                case DevProtocol.Snmpv3:
                    // The project's SNMPv3 master user, auth and priv are tried before asking the
                    // user, in the same order as the SNMPv2c branch.
                    resmaster = MonitorLoginSnmpV3(Project.SnmpV3MasterUser, Project.SnmpV3MasterAuth, Project.SnmpV3MasterPriv);
                    if (resmaster != lev)
                    {
                        EnterSnmp3Form f = new EnterSnmp3Form();
                        if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK) throw new Exception();
                        resmaster = MonitorLoginSnmpV3(f.Username, f.Auth, f.Priv);
                        if (resmaster != lev) throw new BadPasswordException();
                    }
                    break;
                default:
                    if (resmaster != LoginLevelIxnerenDevice.Master) throw new BadPasswordException();
                    break;
            }
            if (resmaster != lev) throw new BadPasswordException();
        }

        public void MonitorRestart()
        {
            // Clears MonitorDev while holding the mutex, so the next MonitorConnect builds a new
            // device interface from the current product, Version and IP address.
            mut.WaitOne();
            MonitorDev = null;
            mut.ReleaseMutex();
        }

        public void MonitorDisconnect()
        {
        }

        public void MonitorDisconnect(bool logout)
        {
            // Does nothing to the device when there is no MonitorDev, but still waits on the mutex
            // below.
            if (MonitorDev != null)
            {
                if (logout)
                {
                    // Logs out before disconnecting so the session on the device is closed while
                    // the link still exists; the reference is then dropped.
                    MonitorDev.Logout();
                    MonitorDev.Disconnect();
                    MonitorDev = null;
                }
                else
                {
                    // Drops the reference without logging out or disconnecting; the next
                    // MonitorConnect creates a new interface instead of reusing this one.
                    MonitorDev = null;
                }
            }
            // Taking and releasing the mutex at once makes this call wait until no other thread is
            // inside MonitorRestart before returning.
            if (mut.WaitOne()) mut.ReleaseMutex();
        }

        /// <summary>
        /// intoarce true daca poata face restart in monitoring 
        /// </summary>
        [Browsable(false)]
        public virtual bool CanRestart
        {
            // Base elements report that they cannot be restarted from monitoring; subclasses that
            // support it override this to return true.
            get { return false; }
        }
    }
}
