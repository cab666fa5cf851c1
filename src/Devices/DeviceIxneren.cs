/*
 * Models a family of managed devices as a class hierarchy. Every constructor sets Version, may
 * attach a Connection, and then runs InitConfig followed by AfterConfig, so each level adds its
 * configuration objects to the shared Configs collection through AddFromCreator before AfterConfig
 * runs. A generic DeviceIxneren serves as a probe: GetIxnerenDevice connects it, and GetDevice
 * reads Basic.Product to build the concrete product subclass on the same Connection, while
 * GetVirtualDevice builds the same subclasses with no connection. The login methods fill in the
 * Security config, raise DoLogin and poll until LoginDone, then copy ActualLevel into Level.
 * DeviceIxnerenIp, DeviceIxnerenSwitch and DeviceIxnerenSwitchRing each extend InitConfig in turn,
 * adding IP and temperature configs, then ports and VLANs, then ring configs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Rensatix.RemapTest;
using System.Threading;

namespace Rensatix.Devices
{
    /// <summary>
    /// Root of the product classes in this file. It satisfies IBasicConfig and ISecurityConfig by
    /// looking up the Basic and Security configs in Configs, which InitConfig adds during
    /// construction.
    /// </summary>
    public class DeviceIxneren : Device, IBasicConfig, ISecurityConfig
    {
        /// <summary>
        /// Version stays 0 and this constructor assigns no connection, so the configs are built
        /// without Con being set here.
        /// </summary>
        public DeviceIxneren()
        {
            Version = 0;
            InitConfig();
            AfterConfig();
        }

        /// <summary>
        /// Builds a device with only a version and no connection. GetVirtualDevice reaches product
        /// classes through this form of constructor.
        /// </summary>
        public DeviceIxneren(int v)
        {
            Version = v;
            InitConfig();
            AfterConfig();
        }

        /// <summary>
        /// Con is assigned from the connection string before InitConfig and AfterConfig run, so
        /// both of them already see the connection.
        /// </summary>
        public DeviceIxneren(int v, String con)
        {
            Version = v;
            Con = Connection.NewConnection(con);
            InitConfig();
            AfterConfig();
        }

        /// <summary>
        /// Takes an existing Connection object. GetDevice uses this form so that the concrete
        /// device works over the probe's connection instead of opening its own.
        /// </summary>
        public DeviceIxneren(int v, Connection con)
        {
            Version = v;
            Con = con;
            InitConfig();
            AfterConfig();
        }

        /// <summary>
        /// Starts as Unknown. The setter is protected, so only this class and its subclasses can
        /// change it. GetDevice switches on Basic.Product, not on this property.
        /// </summary>
        private ProductIxneren _product = ProductIxneren.Unknown;
        public ProductIxneren Product
        {
            get { return _product; }
            protected set { _product = value; }
        }

        private int _version;
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Identifies the real product behind a connection string. A probe device is built,
        /// connected and asked for GetDevice, and the result is then disconnected and returned. The
        /// Disconnect and the SkipSnmp reset run on the returned device, which for every listed
        /// product holds the probe's own Connection object, so they act on the link the probe
        /// opened.
        /// </summary>
        public static DeviceIxneren GetIxnerenDevice(ProductIxneren productIxneren, int v, String con)
        {
            DeviceIxneren dm = new DeviceIxneren(v, con);
            // SkipSnmp stays true only for the identification round trip and is set back to false
            // on the same connection before the device is returned.
            dm.Con.SkipSnmp = true;
            dm.Connect();
            // The probe is replaced by the concrete device and is not used again.
            dm = dm.GetDevice() as DeviceIxneren;
            dm.Disconnect();
            dm.Con.SkipSnmp = false;
            return dm;
        }

        /// <summary>
        /// Maps the product reported in the Basic config to its subclass, passing Basic.Version
        /// (the version read into the config, not this object's Version property) and the current
        /// connection. For example, Basic.Product Device2G214E with Basic.Version 3 returns new
        /// Device2G214E(3, c). Products not listed here fall through to base.GetDevice.
        /// </summary>
        public override Device GetDevice()
        {
            // Captured once so that every branch hands the same Connection object to the new
            // device.
            Connection c = this.Con;

            switch (this.Basic.Product)
            {
                case ProductIxneren.Device200M204ECA:
                    return new Device200M204ECA(Basic.Version, c);
                case ProductIxneren.Device200M204ECB:
                    return new Device200M204ECB(Basic.Version, c);
                case ProductIxneren.Device2G210EBT:
                    return new Device2G210EBT(Basic.Version, c);
                case ProductIxneren.Device2G204ECA:
                    return new Device2G204ECA(Basic.Version, c);
                case ProductIxneren.Device2G204ECB:
                    return new Device2G204ECB(Basic.Version, c);
                case ProductIxneren.Device2G214E:
                    return new Device2G214E(Basic.Version, c);
                case ProductIxneren.Device2G214EPlus:
                    return new Device2G214EPlus(Basic.Version, c);
                case ProductIxneren.Device2G217E:
                    return new Device2G217E(Basic.Version, c);
                case ProductIxneren.Device2G210E:
                    return new Device2G210E(Basic.Version, c);
                case ProductIxneren.Device2G201E:
                    return new Device2G201E(Basic.Version, c);
                case ProductIxneren.Device2G230E:
                    return new Device2G230E(Basic.Version, c);
                case ProductIxneren.Device2G014E:
                    return new Device2G014E(Basic.Version, c);
                case ProductIxneren.Device2G018E:
                    return new Device2G018E(Basic.Version, c);
                case ProductIxneren.Device2G018EC:
                    return new Device2G018EC(Basic.Version, c);
                case ProductIxneren.Device200M214E:
                    return new Device200M214E(Basic.Version, c);
                case ProductIxneren.Device200M214EPlus:
                    return new Device200M214EPlus(Basic.Version, c);
                case ProductIxneren.Device200M210E:
                    return new Device200M210E(Basic.Version, c);
                case ProductIxneren.Device200M201E:
                    return new Device200M201E(Basic.Version, c);
                case ProductIxneren.Device2G214:
                    return new Device2G214(Basic.Version, c);
                case ProductIxneren.Device2G210:
                    return new Device2G210(Basic.Version, c);
                case ProductIxneren.Device2G014:
                    return new Device2G014(Basic.Version, c);
                case ProductIxneren.Device200M214:
                    return new Device200M214(Basic.Version, c);
                case ProductIxneren.Device200M210:
                    return new Device200M210(Basic.Version, c);

                // special product
                case ProductIxneren.DeviceLan485:
                    return new DeviceLan485(Basic.Version, c);
                case ProductIxneren.DeviceLan485Mini:
                    return new DeviceLan485Mini(Basic.Version, c);
                case ProductIxneren.DeviceLan232Mini:
                    return new DeviceLan232Mini(Basic.Version, c);
                case ProductIxneren.DeviceRingIo:
                    return new DeviceRingIo(Basic.Version, c);

                case ProductIxneren.Device200MEva2:
                    return new Device200MEva2(Basic.Version, c);
                case ProductIxneren.Device200MEva8:
                    return new Device200MEva8(Basic.Version, c);
                case ProductIxneren.Device200MAdam2:
                    return new Device200MAdam2(Basic.Version, c);
                case ProductIxneren.Device200MAdam8:
                    return new Device200MAdam8(Basic.Version, c);

                case ProductIxneren.DeviceEipi:
                    return new DeviceEipi(Basic.Version, c);
                case ProductIxneren.DeviceIplogDelta1:
                    return new DeviceIplogDelta1(Basic.Version, c);
                case ProductIxneren.DeviceIplogDelta2:
                    return new DeviceIplogDelta2(Basic.Version, c);
                case ProductIxneren.DeviceIplogDelta2GSM:
                    return new DeviceIplogDelta2GSM(Basic.Version, c);

                case ProductIxneren.DeviceVoIPA:
                    return new DeviceVoIPA(Basic.Version, c);

                case ProductIxneren.DeviceBackbone22:
                    DeviceBackbone22 db22 = new DeviceBackbone22(Basic.Version, c);
                    // DeviceBackbone22 is the only product that also receives Basic.Detail after
                    // construction. The connectionless branch in GetVirtualDevice does not do
                    // this, because it has no values read from a device.
                    db22.DetailUpdate(Basic.Detail);
                    return db22;

                case ProductIxneren.Device200MRSE4:
                    return new Device200MRSE4(Basic.Version, c);
                case ProductIxneren.Device200MRSE5:
                    return new Device200MRSE5(Basic.Version, c);
                case ProductIxneren.Device200MRSE6:
                    return new Device200MRSE6(Basic.Version, c);

                case ProductIxneren.Device2GRSE4:
                    return new Device2GRSE4(Basic.Version, c);
                case ProductIxneren.Device2GRSE5:
                    return new Device2GRSE5(Basic.Version, c);
                case ProductIxneren.Device2GRSE6:
                    return new Device2GRSE6(Basic.Version, c);

                case ProductIxneren.Device200M104E4:
                    return new Device200M104E4(Basic.Version, c);
                 case ProductIxneren.Device200M104E4Plus:
                   return new Device200M104E4Plus(Basic.Version, c);
                case ProductIxneren.Device200M104E5:
                    return new Device200M104E5(Basic.Version, c);
                case ProductIxneren.Device200M104E5Plus:
                    return new Device200M104E5Plus(Basic.Version, c);

                case ProductIxneren.Device2G104E4:
                    return new Device2G104E4(Basic.Version, c);
                case ProductIxneren.Device2G104E4Plus:
                    return new Device2G104E4Plus(Basic.Version, c);
                case ProductIxneren.Device2G104E5:
                    return new Device2G104E5(Basic.Version, c);
                case ProductIxneren.Device2G104E5Plus:
                    return new Device2G104E5Plus(Basic.Version, c);

                case ProductIxneren.Device2G6S116E:
                    return new Device2G6S116E(Basic.Version, c);
                case ProductIxneren.Device2G6S116F:
                    return new Device2G6S116F(Basic.Version, c);

                case ProductIxneren.Device2G2710F:
                    return new Device2G2710F(Basic.Version, c);

                case ProductIxneren.Device2G10SF:
                    return new Device2G10SF(Basic.Version, c);

                // Any product not matched above, Unknown included, is left to the base class to
                // resolve.
                default:
                    return base.GetDevice();
            }
        }

        // -- CfgCreator

        public static DeviceIxneren GetVirtualDevice(ProductIxneren p, int ver)
        {
            // Covers the same product list as GetDevice but passes only the version, so the device
            // has no connection and reads nothing. Unlike GetDevice there is no base fallback: an
            // unlisted product returns null, and callers have to check for it.
            switch (p)
            {
                case ProductIxneren.Device200M204ECA:
                    return new Device200M204ECA(ver);
                case ProductIxneren.Device200M204ECB:
                    return new Device200M204ECB(ver);
                case ProductIxneren.Device2G210EBT:
                    return new Device2G210EBT(ver);
                case ProductIxneren.Device2G204ECA:
                    return new Device2G204ECA(ver);
                case ProductIxneren.Device2G204ECB:
                    return new Device2G204ECB(ver);
                case ProductIxneren.Device2G214E:
                    return new Device2G214E(ver);
                case ProductIxneren.Device2G214EPlus:
                    return new Device2G214EPlus(ver);
                case ProductIxneren.Device2G217E:
                    return new Device2G217E(ver);
                case ProductIxneren.Device2G210E:
                    return new Device2G210E(ver);
                case ProductIxneren.Device2G201E:
                    return new Device2G201E(ver);
                case ProductIxneren.Device2G230E:
                    return new Device2G230E(ver);
                case ProductIxneren.Device2G014E:
                    return new Device2G014E(ver);
                case ProductIxneren.Device2G018E:
                    return new Device2G018E(ver);
                case ProductIxneren.Device2G018EC:
                    return new Device2G018EC(ver);
                case ProductIxneren.Device200M214E:
                    return new Device200M214E(ver);
                case ProductIxneren.Device200M214EPlus:
                    return new Device200M214EPlus(ver);
                case ProductIxneren.Device200M210E:
                    return new Device200M210E(ver);
                case ProductIxneren.Device200M201E:
                    return new Device200M201E(ver);
                case ProductIxneren.Device2G214:
                    return new Device2G214(ver);
                case ProductIxneren.Device2G210:
                    return new Device2G210(ver);
                case ProductIxneren.Device2G014:
                    return new Device2G014(ver);
                case ProductIxneren.Device200M214:
                    return new Device200M214(ver);
                case ProductIxneren.Device200M210:
                    return new Device200M210(ver);

                // special product
                case ProductIxneren.DeviceLan485:
                    return new DeviceLan485(ver);
                case ProductIxneren.DeviceLan485Mini:
                    return new DeviceLan485Mini(ver);
                case ProductIxneren.DeviceLan232Mini:
                    return new DeviceLan232Mini(ver);
                case ProductIxneren.DeviceRingIo:
                    return new DeviceRingIo(ver);

                case ProductIxneren.Device200MEva2:
                    return new Device200MEva2(ver);
                case ProductIxneren.Device200MEva8:
                    return new Device200MEva8(ver);
                case ProductIxneren.Device200MAdam2:
                    return new Device200MAdam2(ver);
                case ProductIxneren.Device200MAdam8:
                    return new Device200MAdam8(ver);

                case ProductIxneren.DeviceEipi:
                    return new DeviceEipi(ver);
                case ProductIxneren.DeviceIplogDelta1:
                    return new DeviceIplogDelta1(ver);
                case ProductIxneren.DeviceIplogDelta2:
                    return new DeviceIplogDelta2(ver);
                case ProductIxneren.DeviceIplogDelta2GSM:
                    return new DeviceIplogDelta2GSM(ver);

                case ProductIxneren.DeviceVoIPA:
                    return new DeviceVoIPA(ver);

                case ProductIxneren.DeviceBackbone22:
                    // Built without DetailUpdate, since no Basic.Detail has been read for a
                    // virtual device.
                    DeviceBackbone22 db22 = new DeviceBackbone22(ver);
                    return db22;

                case ProductIxneren.Device200MRSE4:
                    return new Device200MRSE4(ver);
                case ProductIxneren.Device200MRSE5:
                    return new Device200MRSE5(ver);
                case ProductIxneren.Device200MRSE6:
                    return new Device200MRSE6(ver);

                case ProductIxneren.Device2GRSE4:
                    return new Device2GRSE4(ver);
                case ProductIxneren.Device2GRSE5:
                    return new Device2GRSE5(ver);
                case ProductIxneren.Device2GRSE6:
                    return new Device2GRSE6(ver);

                case ProductIxneren.Device200M104E4:
                    return new Device200M104E4(ver);
                case ProductIxneren.Device200M104E4Plus:
                    return new Device200M104E4Plus(ver);
                case ProductIxneren.Device200M104E5:
                    return new Device200M104E5(ver);
                case ProductIxneren.Device200M104E5Plus:
                    return new Device200M104E5Plus(ver);

                case ProductIxneren.Device2G104E4:
                    return new Device2G104E4(ver);
                case ProductIxneren.Device2G104E4Plus:
                    return new Device2G104E4Plus(ver);
                case ProductIxneren.Device2G104E5:
                    return new Device2G104E5(ver);
                case ProductIxneren.Device2G104E5Plus:
                    return new Device2G104E5Plus(ver);

                case ProductIxneren.Device2G6S116E:
                    return new Device2G6S116E(ver);
                case ProductIxneren.Device2G6S116F:
                    return new Device2G6S116F(ver);

                case ProductIxneren.Device2G2710F:
                    return new Device2G2710F(ver);

                case ProductIxneren.Device2G10SF:
                    return new Device2G10SF(ver);

                default:
                    // unknown specific. devicetest not a good reason
                    return null;
            }
        }


        /// <summary>
        /// The base configs are added first, then Basic and Security. Overrides in the subclasses
        /// call base.InitConfig before adding their own configs, so these two always exist first.
        /// This runs from the constructors, so an override runs before any derived constructor body
        /// and must not rely on state that such a body sets.
        /// </summary>
        protected override void InitConfig()
        {
            base.InitConfig();

            CfgCreatorBasicIxneren cbm = new CfgCreatorBasicIxneren();
            AddFromCreator(cbm);
            CfgCreatorSecurityIxneren csm = new CfgCreatorSecurityIxneren();
            AddFromCreator(csm);
        }
        /// <summary>
        /// Every config group in this file passes through here. The creator is first given a CfgRW
        /// delegate bound to this device's SetCfgRW, and only then are its configs added to
        /// Configs.
        /// </summary>
        protected void AddFromCreator(CfgCreator cc)
        {
            cc.SetCfgRW = new CfgRW(this.SetCfgRW);
            cc.AddToCfgs(this.Configs);
        }

        // Help function of Basic
        public BasicIxnerenConfig Basic
        {
            get
            {
                // Scans Configs on every access. Single throws InvalidOperationException if there
                // is no BasicIxnerenConfig or more than one, so adding a second basic creator
                // would break this property.
                return Configs.Where(c => c is BasicIxnerenConfig).Single() as BasicIxnerenConfig;
            }
        }
        public SecurityIxnerenConfig Security
        {
            get
            {
                return Configs.Where(c => c is SecurityIxnerenConfig).Single() as SecurityIxnerenConfig;
            }
        }

        /// <summary>
        /// Public backing field for Level. It stays Unknown until a login or logout sets it.
        /// </summary>
        public LoginLevelIxnerenDevice _level = LoginLevelIxnerenDevice.Unknown;

        public LoginLevelIxnerenDevice Level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Starts a login by writing the serial, the requested level and the password into
        /// Security, then setting DoLogin. The calling thread then sleeps in 250 ms steps until
        /// LoginDone is true, with no upper bound on the wait. Level is set from ActualLevel, not
        /// from lev, so it reflects what the login produced rather than what was asked for.
        /// </summary>
        public void Login(LoginLevelIxnerenDevice lev, string pw)
        {
            Security.Serial = "000000000000";   // Should ignore serial update.
            Security.LoginLevel = lev;
            // An empty password is sent as "?". For example, "" becomes "?" and "abc" stays "abc".
            // A null pw would throw at Length.
            Security.Password = ((pw.Length > 0) ? pw : "?");
            Security.DoLogin = true;

            while (!Security.LoginDone) Thread.Sleep(250);
            Level = Security.ActualLevel;
        }

        /// <summary>
        /// The community string is stored on the connection rather than in Security. The login
        /// always asks for Master with a placeholder password, and the resulting level is read back
        /// from ActualLevel after the same polling loop as Login.
        /// </summary>
        public void LoginSnmpV2c(string comm)
        {
            Con.snmp2comunity = comm;

            Security.Serial = "000000000000";   // Should ignore serial update.
            Security.LoginLevel = LoginLevelIxnerenDevice.Master;
            Security.Password = "???"; // fake one, to enter

            Security.DoLogin = true;

            while (!Security.LoginDone) Thread.Sleep(250);
            Level = Security.ActualLevel;
        }

        /// <summary>
        /// The connection is dropped and reopened only when any of the three SNMPv3 values differs
        /// from what Con holds. Short values are replaced with placeholders before they are stored:
        /// an empty user becomes "?", and an auth or priv shorter than 8 characters becomes
        /// "????????". For example, an auth of "secret" (6 characters) is stored as "????????". A
        /// later call with the same "secret" then differs from the stored value and reconnects
        /// again.
        /// </summary>
        public void LoginSnmpV3(string usr, string auth, string priv)
        {
            if ((Con.snmp3user != usr) || (Con.snmp3auth != auth) || (Con.snmp3priv != priv))
            {
                Con.Disconnect();
                Con.snmp3user = ((usr.Length>0)?usr:"?");
                Con.snmp3auth = ((auth.Length>=8)?auth:"????????");
                Con.snmp3priv = ((priv.Length>=8)?priv:"????????");
                Con.Connect();
            }
            
            Security.Serial = "000000000000";   // Should ignore serial update.
            Security.LoginLevel = LoginLevelIxnerenDevice.Master;
            Security.Password = "???";          // fake one, to enter

            Security.DoLogin = true;

            while (!Security.LoginDone) Thread.Sleep(250);
            Level = Security.ActualLevel;
        }
        
        /// <summary>
        /// Like LoginSnmpV2c, except that the community string is also written into
        /// Security.Password instead of a placeholder.
        /// </summary>
        public void LoginSnmpV2cUSB(string comm)
        {
            Con.snmp2comunity = comm;

            Security.Serial = "000000000000";   // Should ignore serial update.
            Security.LoginLevel = LoginLevelIxnerenDevice.Master;
            Security.Password = comm; 

            Security.DoLogin = true;

            while (!Security.LoginDone) Thread.Sleep(250);
            Level = Security.ActualLevel;
        }

        /// <summary>
        /// Writes the three values to Con as given, with no placeholder substitution and no
        /// reconnect. The user, auth and priv are also sent through Security as Password, String2
        /// and String3 before DoLogin is raised.
        /// </summary>
        public void LoginSnmpV3USB(string usr, string auth, string priv)
        {
            Con.snmp3user = usr;
            Con.snmp3auth = auth;
            Con.snmp3priv = priv;
            if ((usr.Length < 1) || (auth.Length < 8) || (priv.Length < 8)) Level = Security.ActualLevel;
            
            Security.Serial = "000000000000";   // Should ignore serial update.
            Security.LoginLevel = LoginLevelIxnerenDevice.Master;
            Security.String2 = auth;
            Security.String3 = priv;
            Security.Password = usr;

            Security.DoLogin = true;

            while (!Security.LoginDone) Thread.Sleep(250);
            Level = Security.ActualLevel;
        }

        /// <summary>
        /// Only User and Master are mapped. Any other level leaves Security unchanged without
        /// raising an error.
        /// </summary>
        public void ChangePassword(LoginLevelIxnerenDevice lev, string pw)
        {
            switch (lev)
            {
                case LoginLevelIxnerenDevice.User:
                    Security.UserPassword = pw;
                    break;
                case LoginLevelIxnerenDevice.Master:
                    Security.MasterPassword = pw;
                    break;
            }
        }

        /// <summary>
        /// Same rule as ChangePassword: only User and Master update a community field, and any
        /// other level does nothing.
        /// </summary>
        public void ChangeSnmpv2c(LoginLevelIxnerenDevice lev, string com)
        {
            switch (lev)
            {
                case LoginLevelIxnerenDevice.User:
                    Security.Snmpv2cCommunityUser = com;
                    break;
                case LoginLevelIxnerenDevice.Master:
                    Security.Snmpv2cCommunityMaster = com;
                    break;
            }
        }

        /// <summary>
        /// All three SNMPv3 values are written together for the chosen level. Levels other than
        /// User and Master are ignored.
        /// </summary>
        public void ChangeSnmpv3(LoginLevelIxnerenDevice lev, string usr, string auth, string priv)
        {
            switch (lev)
            {
                case LoginLevelIxnerenDevice.User:
                    Security.Snmpv3UserUser = usr;
                    Security.Snmpv3AuthUser = auth;
                    Security.Snmpv3PrivUser = priv;
                    break;
                case LoginLevelIxnerenDevice.Master:
                    Security.Snmpv3UserMaster = usr;
                    Security.Snmpv3AuthMaster = auth;
                    Security.Snmpv3PrivMaster = priv;
                    break;
            }
        }
        
        /// <summary>
        /// Level is set to Anonymous locally at once. Unlike the login methods, this method does
        /// not wait for any completion flag after setting DoLogout.
        /// </summary>
        public void Logout()
        {
            Level = LoginLevelIxnerenDevice.Anonymous;
            Security.DoLogout = true;
        }

        /// <summary>
        /// The serial currently held in the Basic config is passed as the value of DoUsbReset.
        /// </summary>
        public void UsbReset()
        {
            string ss = this.Basic.Serial;
            this.Security.DoUsbReset = ss;
        }

        /// <summary>
        /// Collects input and output definitions through the two virtual hooks, which add nothing
        /// in this class. If both lists stay empty, the first entry from Rem_Device.GetDeviceList
        /// is returned. Otherwise a device is built from the lists; for example, a subclass that
        /// adds 2 inputs and no outputs gets a new Rem_Device.
        /// </summary>
        public Rem_Device Rem_CreateDevice()
        {
            // create input/output
            List<Rem_Input_Config> ri = new List<Rem_Input_Config>();
            List<Rem_Output_Config> ro = new List<Rem_Output_Config>();

            Rem_UpdateInput(ri);
            Rem_UpdateOutput(ro);

            Rem_Device rd = Rem_Device.GetDeviceList()[0];
            if (ri.Count > 0 || ro.Count > 0)
            {
                rd = Rem_CreateDevice(ri, ro);
            }
            return rd;
        }
        /// <summary>
        /// Virtual so that a subclass can return its own Rem_Device built from the filled lists.
        /// </summary>
        protected virtual Rem_Device Rem_CreateDevice(List<Rem_Input_Config> ri, List<Rem_Output_Config> ro)
        {
            Rem_Device rd = new Rem_Device(ri, ro);
            return rd;
        }

        /// <summary>
        /// Hook for subclasses to add output definitions. Leaving it empty here keeps the default
        /// device path in Rem_CreateDevice.
        /// </summary>
        protected virtual void Rem_UpdateOutput(List<Rem_Output_Config> ro)
        {
            // nothing to add
        }

        protected virtual void Rem_UpdateInput(List<Rem_Input_Config> ri)
        {
            // nothing to add
        }

        //-- LldpCable

        LldpCableConnection _lldp;

        /// <summary>
        /// Created lazily on first read. Assigning null is allowed, and the next read then creates
        /// a new LldpCableConnection.
        /// </summary>
        public LldpCableConnection Lldp
        {
            get
            {
                if (_lldp == null) _lldp = new LldpCableConnection();
                return _lldp;
            }
            set
            {
                if (_lldp == null) _lldp = new LldpCableConnection();
                _lldp = value;
            }
        }
    }

    /// <summary>
    /// Adds IP and temperature-board configs on top of the basic and security ones. Each
    /// constructor only chains to the matching base constructor, so the overriding InitConfig runs
    /// from there.
    /// </summary>
    public class DeviceIxnerenIp : DeviceIxneren, IIpConfig
    {
        /// <summary>
        /// Chains implicitly to the parameterless base constructor, so Version is 0 and the
        /// overriding InitConfig still runs.
        /// </summary>
        public DeviceIxnerenIp()
        {
        }
        public DeviceIxnerenIp(int v)
            : base(v)
        {
        }
        public DeviceIxnerenIp(int v, string con)
            : base(v, con)
        {
        }
        public DeviceIxnerenIp(int v, Connection con)
            : base(v, con)
        {
        }

        /// <summary>
        /// IP is added before the temperature-board configs, both after the Basic and Security
        /// configs from base.InitConfig.
        /// </summary>
        protected override void InitConfig()
        {
            base.InitConfig();

            CfgCreatorIpIxneren cim = new CfgCreatorIpIxneren();
            AddFromCreator(cim);
            CfgCreatorTemperatureBoard ctb = new CfgCreatorTemperatureBoard();
            AddFromCreator(ctb);
        }

        public IpIxnerenConfig Ip
        {
            get
            {
                // Same lookup rule as Basic: the lookup fails unless exactly one IpIxnerenConfig
                // is in Configs.
                return Configs.Where(c => c is IpIxnerenConfig).Single() as IpIxnerenConfig;
            }
        }
    }

    /// <summary>
    /// Adds per-port and VLAN configs. Subclasses supply TotalPorts, NewPortCfgCreator, PortNames
    /// and PortRemap. With the defaults here (0 ports and empty arrays), no port configs are added,
    /// but the 16 VLAN configs still are.
    /// </summary>
    public class DeviceIxnerenSwitch : DeviceIxnerenIp, IPortsList
    {
        public DeviceIxnerenSwitch()
        {
        }
        public DeviceIxnerenSwitch(int v)
            : base(v)
        {
        }
        public DeviceIxnerenSwitch(int v, string con)
            : base(v, con)
        {
        }
        public DeviceIxnerenSwitch(int v, Connection con)
            : base(v, con)
        {
        }

        /// <summary>
        /// Ports are added before VLANs. Both steps run during construction, so overrides of
        /// TotalPorts, PortNames and PortRemap are read before any derived constructor body runs.
        /// </summary>
        protected override void InitConfig()
        {
            base.InitConfig();

            AddPorts();
            AddVlan();
        }

        // Basic of Ports CfgCreators
        public virtual int TotalPorts
        {
            get { return 0; }
        }
        /// <summary>
        /// Returning null for an index skips that port: AddPorts then adds nothing for it.
        /// </summary>
        protected virtual CfgCreatorPort NewPortCfgCreator(int idx)
        {
            return null;
        }
        protected virtual string[] PortNames
        {
            // Indexed in parallel with both the port index and PortRemap. It needs at least
            // TotalPorts entries and at least as many as PortRemap, or the loops that read it
            // throw IndexOutOfRangeException.
            get
            {
                string[] s = new string[0];
                return s;
            }
        }
        protected virtual int[] PortRemap
        {
            get
            {
                int[] a = new int[0];
                return a;
            }
        }

        /// <summary>
        /// Builds one named flag per PortRemap entry that is not 99, named from PortNames at the
        /// same index. For example, PortRemap {0, 1, 99, 2} with names {"A", "B", "C", "D"} yields
        /// 3 flags named A, B and D. Each call returns a new MultiBools.
        /// </summary>
        protected virtual MultiBools GetPortMultiBools()
        {
            // PortRemap with 99 means VCORE, should not count
            List<int> li = new List<int>();
            List<string> ls = new List<string>();

            for (int i = 0; i < PortRemap.Length; i++)
            {
                if (PortRemap[i] == 99) continue;   // skip VCORE:99
                li.Add(PortRemap[i]);
                ls.Add(PortNames[i]);
            }

            // The length comes from the filtered name list, so skipped entries leave no gap. Every
            // flag starts false.
            MultiBools mb = new MultiBools(new bool[ls.Count]);
            for (int i = 0; i < mb.Count; i++)
            {
                mb[i].Name = string.Format("{0}", ls[i]);
            }
            return mb;
        }

        /// <summary>
        /// Creates the port configs, attaches selection templates to the ATU and VLAN port configs,
        /// then wraps everything in a PortsList. The template pass walks all of Configs, not just
        /// the ports added here, and it has to run after the loop so that every port config already
        /// exists.
        /// </summary>
        protected void AddPorts()
        {
            for (int i = 0; i < TotalPorts; i++)
            {
                CfgCreatorPort cp = NewPortCfgCreator(i);
                if (cp == null) continue;
                // PortName is set before AddFromCreator, so the creator carries the name when it
                // adds its configs.
                cp.PortName = PortNames[i];
                AddFromCreator(cp);
            }

            // set UI class
            foreach (BaseConfig cfg in Configs)
            {
                if (cfg is PortAtu6097Config)
                {
                    PortAtu6097Config p = cfg as PortAtu6097Config;
                    // Each matching config gets its own freshly built MultiBools as the template
                    // for its PortAssociation property.
                    p.SetTemplate(() => p.PortAssociation, GetPortMultiBools());
                }
                if (cfg is PortVlan6097Config)
                {
                    PortVlan6097Config p = cfg as PortVlan6097Config;
                    p.SetTemplate(() => p.Membership, GetPortMultiBools());
                }
            }

            // Ports returns null until this line runs. It is built from the full Configs
            // collection, after every port has been added.
            _ports = new PortsList(TotalPorts, Configs, PortNames);
        }
        /// <summary>
        /// Both lists are assigned only in AddPorts and AddVlan, that is, during construction.
        /// </summary>
        private PortsList _ports;
        private VlanList _vlan;

        // Basic of Vlan CfgCreators
        protected int TotalVlan
        {
            // Not virtual, so every switch subclass gets exactly this many VLAN creators, with
            // indices 0 to 15.
            get { return 16; } // 6097PPF = 16
        }

        /// <summary>
        /// Uses the same filtering as GetPortMultiBools, but builds a MultiEnums from an array of
        /// null Enum slots, one per port kept.
        /// </summary>
        protected virtual MultiEnums GetVlanMultiEnums()
        {
            // PortRemap with 99 means VCORE, should not count
            List<int> li = new List<int>();
            List<string> ls = new List<string>();

            for (int i = 0; i < PortRemap.Length; i++)
            {
                if (PortRemap[i] == 99) continue;   // skip VCORE:99
                li.Add(PortRemap[i]);
                ls.Add(PortNames[i]);
            }

            MultiEnums me = new MultiEnums(new Enum[ls.Count]);
            for (int i = 0; i < me.Count; i++)
            {
                me[i].Name = string.Format("{0}", ls[i]);
            }
            return me;
        }

        /// <summary>
        /// One CfgCreatorVlan6097 is added per VLAN index. Each Vlan6097Config then gets a template
        /// for its Memberships, and a VlanList is built over Configs.
        /// </summary>
        protected void AddVlan()
        {
            for (int i = 0; i < TotalVlan; i++)
            {
                // PortRemap is a dummy parameter
                //    we will get it at the time Vlan UI window.
                CfgCreatorVlan6097 cv = new CfgCreatorVlan6097(i, PortRemap);
                AddFromCreator(cv);
            }

            // set UI class
            foreach (Vlan6097Config cfg in Configs.OfType<Vlan6097Config>())
            {
                // Since C# 5 the foreach variable is fresh on each pass, so each lambda refers to
                // its own config.
                cfg.SetTemplate(() => cfg.Memberships, GetVlanMultiEnums());
            }

            _vlan = new VlanList(Configs);
        }

        public PortBaseStatus GetPortStatus(int idx)
        {
            // Finds the status config whose PortIndex equals idx. Single throws if no status has
            // that index or if more than one does.
            return Configs.Where(c => (c is PortBaseStatus) && (c as IPortConfig).PortIndex == idx).Single() as PortBaseStatus;
        }

        // IPortsList
        public PortsList Ports
        {
            get { return _ports; }
        }

        // IPortsList
        public VlanList Vlan
        {
            get { return _vlan; }
        }
        /// <summary>
        /// Does nothing for devices without a connection, such as those from GetVirtualDevice.
        /// Otherwise it clears the connection's cache list and leaves a PhyCacheCon as the only
        /// entry.
        /// </summary>
        protected override void InstallCacheCon()
        {
            if (Con == null) return;
            Con.ClearCacheList();
            Con.AddCacheList(new PhyCacheCon());
        }
    }

    /// <summary>
    /// Adds a single ring config after all the switch, port and VLAN configs.
    /// </summary>
    public class DeviceIxnerenSwitchRing : DeviceIxnerenSwitch, IRingConfig
    {
        public DeviceIxnerenSwitchRing()
        {
        }
        public DeviceIxnerenSwitchRing(int v)
            : base(v)
        {
        }
        public DeviceIxnerenSwitchRing(int v, string con)
            : base(v, con)
        {
        }
        public DeviceIxnerenSwitchRing(int v, Connection con)
            : base(v, con)
        {
        }

        protected override void InitConfig()
        {
            base.InitConfig();
            CfgCreatorRingIxneren cr = new CfgCreatorRingIxneren();
            AddFromCreator(cr);
        }

        public RingIxnerenConfig Ring
        {
            get
            {
                // Same lookup rule as Basic: the lookup fails unless exactly one RingIxnerenConfig
                // is present.
                return Configs.Where(c => c is RingIxnerenConfig).Single() as RingIxnerenConfig;
            }
        }

    }
}
