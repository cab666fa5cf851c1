/*
 * Base for a configurable device: it holds config objects and, for each config and property name,
 * the Protocol that reads or writes that property over the Connection. Constructors set the
 * connection, call the overridable InitConfig to build configs and bindings, then AfterConfig
 * hooks every config's ReadFunc and WriteFunc to CfgPropRead and CfgPropWrite. Each property
 * access raises PropReading or PropWriting and passes through a virtual after-read or before-write
 * hook. A device with no connection is virtual: reads skip the protocol and security configs are
 * set to Master with login done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Management;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using Rensatix.Controls;

namespace Rensatix.Devices
{
    public class Device
    {
        // Port change:
        // http://www.ftdichip.com/Documents/AppNotes/AN232B_04_AN_DriversRemoval.pdf
        // Send WM_DEVICECHANGE whit DBT_DEVNODES_CHANGED 
        // http://stackoverflow.com/questions/1455048/is-there-an-event-that-notifies-when-a-com-port-has-been-removed

        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVNODES_CHANGED = 0x0007;

        /// <summary>
        /// Backing delegate for PropReading; add and remove swap it with
        /// Interlocked.CompareExchange in a retry loop, so concurrent subscribers do not lose each
        /// other's changes without a lock.
        /// </summary>
        private DeviceOperation propReading;
        public event DeviceOperation PropReading
        {
            add
            {
                DeviceOperation e, p;
                do
                {
                    p = propReading;
                    e = (DeviceOperation)Delegate.Combine(p, value);
                }
                while (((DeviceOperation)Interlocked.CompareExchange(ref propReading, e, p)) != p);
            }
            remove
            {
                DeviceOperation e, p;
                do
                {
                    p = propReading;
                    e = (DeviceOperation)Delegate.Remove(p, value);
                }
                while (((DeviceOperation)Interlocked.CompareExchange(ref propReading, e, p)) != p);
            }
        }
        private DeviceOperation propWriting;
        public event DeviceOperation PropWriting
        {
            add
            {
                DeviceOperation e, p;
                do
                {
                    p = propWriting;
                    e = (DeviceOperation)Delegate.Combine(p, value);
                }
                while (((DeviceOperation)Interlocked.CompareExchange(ref propWriting, e, p)) != p);
            }
            remove
            {
                DeviceOperation e, p;
                do
                {
                    p = propWriting;
                    e = (DeviceOperation)Delegate.Remove(p, value);
                }
                while (((DeviceOperation)Interlocked.CompareExchange(ref propWriting, e, p)) != p);
            }
        }
        /// <summary>
        /// The delegate is copied to a local first, so an unsubscribe between the null check and
        /// the call cannot leave it null.
        /// </summary>
        protected void OnPropReading(BaseConfig c, string pname)
        {
            DeviceOperation handler = propReading;
            if (handler != null)
            {
                DeviceOperationEventArgs e = new DeviceOperationEventArgs();
                e.Conf = c;
                e.PropName = pname;
                handler(this, e);
            }
        }
        protected void OnPropWriting(BaseConfig c, string pname)
        {
            DeviceOperation handler = propWriting;
            if (handler != null)
            {
                DeviceOperationEventArgs e = new DeviceOperationEventArgs();
                e.Conf = c;
                e.PropName = pname;
                handler(this, e);
            }
        }

        public List<BaseConfig> Configs = new List<BaseConfig>();
        /// <summary>
        /// Maps a config and property name to its Protocol; filled by SetCfgRW, and CfgPropRead or
        /// CfgPropWrite throw KeyNotFoundException for any pair not registered.
        /// </summary>
        public Dictionary<BaseConfig, Dictionary<string, Protocol>> CfgRW = new Dictionary<BaseConfig, Dictionary<string, Protocol>>();
        public Connection Con;

        public Device() { }
        /// <summary>
        /// InitConfig is virtual and runs inside this constructor, so an override executes before
        /// the body of any derived constructor.
        /// </summary>
        public Device(string con)
        {
            Con = Connection.NewConnection(con);
            InitConfig();
            AfterConfig();
        }
        
        public Device(Connection con)
        {
            Con = con;
            InitConfig();
            AfterConfig();
        }
        public void Connect()
        {
            if (Con == null) return;
            Con.Connect();
        }
        public void Disconnect()
        {
            if (Con == null) return;
            Con.Disconnect();
        }
        public virtual Device GetDevice() { return this; }
        public bool IsVirtual { get { return Con == null; } }

        /// <summary>
        /// Hooks the config at once, so configs added later need no UpdateConfigs; on a virtual
        /// device a config of exactly type SecurityIxnerenConfig, not a subclass, is set to Master
        /// with login done.
        /// </summary>
        protected void AddCfg(BaseConfig c)
        {
            if (IsVirtual)
            {
                // All access over opened
                if (c.GetType().Equals(typeof(SecurityIxnerenConfig)))
                {
                    SecurityIxnerenConfig b = (SecurityIxnerenConfig)c;
                    b.ActualLevel = LoginLevelIxnerenDevice.Master;
                    b.LoginDone = true;
                }
            }
            c.ReadFunc = new CfgRead(CfgPropRead);
            c.WriteFunc = new CfgWrite(CfgPropWrite);
            Configs.Add(c);
        }
        /// <summary>
        /// Re-applies the hooks and virtual-device access to every config already in Configs,
        /// including ones put in the list without AddCfg.
        /// </summary>
        protected void UpdateConfigs()
        {
            foreach (BaseConfig c in Configs)
            {
                if (IsVirtual)
                {
                    // All access over opened
                    if (c.GetType().Equals(typeof(SecurityIxnerenConfig)))
                    {
                        SecurityIxnerenConfig b = (SecurityIxnerenConfig)c;
                        b.ActualLevel = LoginLevelIxnerenDevice.Master;
                        b.LoginDone = true;
                    }
                }
                c.ReadFunc = new CfgRead(CfgPropRead);
                c.WriteFunc = new CfgWrite(CfgPropWrite);
            }
        }

        public virtual object CfgPropAfterRead(object o, BaseConfig c, PropDescriptor pd) { return o; }
        public virtual object CfgPropBeforeWrite(object o, BaseConfig c, PropDescriptor pd) { return o; }
        /// <summary>
        /// On a virtual device o stays null, so CfgPropAfterRead receives null and any value read
        /// comes from that override.
        /// </summary>
        public object CfgPropRead(BaseConfig c, PropDescriptor pd)
        {
            object o = null;
            OnPropReading(c, pd.Name);
            if (!IsVirtual)
            {
                o = CfgRW[c][pd.Name].Read(Con);
            }
            o = CfgPropAfterRead(o, c, pd);
            return o;
        }
        /// <summary>
        /// The event fires after CfgPropBeforeWrite, and the protocol receives the transformed
        /// value, not val.
        /// </summary>
        public void CfgPropWrite(BaseConfig c, PropDescriptor pd, object val)
        {
            object o = CfgPropBeforeWrite(val, c, pd);
            OnPropWriting(c, pd.Name);
            CfgRW[c][pd.Name].Write(Con, o);
        }
        /// <summary>
        /// Returns a copy so callers cannot add or remove configs, though the config objects
        /// themselves are shared.
        /// </summary>
        public BaseConfig[] GetConfigs()
        {
            BaseConfig[] res = new BaseConfig[Configs.Count];
            Configs.CopyTo(res, 0);
            return res;
        }
        /// <summary>
        /// Takes a lambda such as () =&gt; MyCfg.Speed and records CfgRW[MyCfg]["Speed"] = dp. A
        /// UnaryExpression wraps the body when a value-type property is converted to object, so it
        /// is unwrapped first. The owner must be a field read from a constant, such as a field of
        /// this, and GetField with no binding flags finds only public fields; other shapes give
        /// null and throw.
        /// </summary>
        protected void SetCfgRW(Expression<Func<object>> e, Protocol dp)
        {
            MemberExpression memberExpression = e.Body as MemberExpression;

            if (e.Body is UnaryExpression)
                memberExpression = ((UnaryExpression)e.Body).Operand as MemberExpression;

            Expression ownerExpression = memberExpression.Expression;
            if (ownerExpression is UnaryExpression)
                ownerExpression = ((UnaryExpression)ownerExpression).Operand;
            MemberExpression me = ownerExpression as MemberExpression;
            ConstantExpression oce = me.Expression as ConstantExpression;
            Object t = oce.Value;
            FieldInfo fi = t.GetType().GetField(me.Member.Name);
            BaseConfig owner = (BaseConfig)fi.GetValue(t);
            if (!CfgRW.ContainsKey(owner))
            {
                CfgRW[owner] = new Dictionary<string, Protocol>();
            }
            CfgRW[owner][memberExpression.Member.Name] = dp;
        }
        protected virtual void InitConfig()
        {
        }
        /// <summary>
        /// Runs after InitConfig, so every config it added gets hooked before the InstallCacheCon
        /// hook runs.
        /// </summary>
        protected void AfterConfig()
        {
            UpdateConfigs();
            InstallCacheCon();
        }
        protected virtual void InstallCacheCon()
        {
        }
        /// <summary>
        /// Acts only for a connected UsbIxnerenConnection: on WM_DEVICECHANGE with
        /// DBT_DEVNODES_CHANGED it lists the COM ports again and disconnects if the connection's
        /// port is no longer among them.
        /// </summary>
        public void CallWndProc(ref Message msg)
        {
            if (!(Con is UsbIxnerenConnection)) return;
            UsbIxnerenConnection con = (UsbIxnerenConnection)Con;
            if (!con.IsConnected) return;
            switch (msg.Msg)
            {
                case WM_DEVICECHANGE:
                    switch (msg.WParam.ToInt32())
                    {
                        case DBT_DEVNODES_CHANGED:
                            {
                                string[] ports = UsbIxnerenConnection.GetComPorts().ToArray();
                                if (!ports.Contains<string>(con.PortName))
                                {
                                    con.Disconnect();
                                }
                            }
                            break;
                    }
                    break;
            }
        }

    }
}
