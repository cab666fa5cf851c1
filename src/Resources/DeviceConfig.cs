/*
 * Finds a product's default configuration in the DeviceConfigs resources by key name and version.
 * When the stored one has no caches, it rebuilds that configuration from a virtual device.
 * GetLastVersion scans the resource keys for the highest version, and GetConfig fetches one
 * version and returns it or a Generate result. Generate copies readable, writable properties from
 * the virtual device's configs into a fresh configurator, with each config's ReadFunc pointed at
 * PlainValue. It then serializes the default as an SMLConfig.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Rensatix.Attributes;
using Rensatix.Devices;

namespace Rensatix.Resources
{
    /// <summary>
    /// Default device configurations kept in the DeviceConfigs resource under "product_vNNN" keys.
    /// </summary>
    public class DeviceConfig
    {
        private static string KeyName(ProductIxneren product)
        {
            // the resource keys spell some products otherwise than ProductIxneren
            return product.ToString().Replace("104E4Plus", "104EW4Poe").Replace("104E5Plus", "104EW5Poe")
                .Replace("104E4", "104EW4").Replace("104E5", "104EW5").Replace("DeviceBackbone22", "DeviceBackbone");
        }

        public static int GetLastVersion(ProductIxneren product)
        {
            // Keys X_v001 and X_v012 give 12; keys whose tail does not parse as a number are
            // ignored, and no matching key gives 0.
            string prefix = KeyName(product) + "_v";
            int last = 0;
            var set = DeviceConfigs.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            foreach (DictionaryEntry de in set)
            {
                string key = (string)de.Key;
                int v;
                if (key.StartsWith(prefix) && int.TryParse(key.Substring(prefix.Length), out v) && v > last)
                    last = v;
            }
            return last;
        }

        public static byte[] GetConfig(ProductIxneren product, int version)
        {
            // The version is padded to three digits, so version 7 looks up key_v007.
            byte[] res = (byte[])DeviceConfigs.ResourceManager.GetObject(string.Format("{0}_v{1:000}", KeyName(product), version));
            // the Backbone's ports come from its slots: its default is DeviceBackbone22.GenerateOffline's
            if (res == null || product == ProductIxneren.DeviceBackbone22 || DeviceConfigurator.GetSmlFromRes(res).Caches.Count > 0)
                return res;
            // Only a stored config with no caches reaches this point; if there is no virtual
            // device for the product and version, the stored bytes are returned unchanged.
            DeviceIxneren dev = DeviceIxneren.GetVirtualDevice(product, version);
            if (dev == null)
                return res;
            return Generate(dev, product, version);
        }

        // The device dumps the resource held are lost: the default is the virtual device's configuration
        // with the plainest value of every property (its template where the device sets one).
        private static byte[] Generate(DeviceIxneren dev, ProductIxneren product, int version)
        {
            DeviceConfigurator dc = new DeviceConfigurator(dev);
            dc.Basic.Product = product;
            dc.Basic.Version = version;
            foreach (BaseConfig c in dev.GetConfigs())
            {
                // Configs are matched by Key; a device config with no counterpart in the
                // configurator is skipped.
                BaseConfig mc = dc.Configs.FirstOrDefault(q => q.Key.Equals(c.Key));
                if (mc == null)
                    continue;
                // ReadFunc is set before any property is read below, so reads that go through it
                // are answered by PlainValue.
                c.ReadFunc = (cfg, pd) => PlainValue(dev, cfg, pd);
                foreach (PropertyInfo pi in c.GetType().GetProperties())
                {
                    // Read-only, write-only, delegate-typed and ValueDoNotDisplay properties are
                    // not copied, and a null value leaves the target property as it was.
                    if (!pi.CanRead || !pi.CanWrite || pi.PropertyType.IsSubclassOf(typeof(Delegate))
                        || pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
                        continue;
                    object o = pi.GetValue(c, null);
                    if (o != null)
                        pi.SetValue(mc, o, null);
                }
            }
            dc.SaveAsDefault();
            using (var ms = new MemoryStream())
            {
                // The SML default is serialized as XML into memory, and those bytes are returned
                // in place of the resource's.
                new XmlSerializer(typeof(SMLConfig)).Serialize(ms, dc.CreateSmlDefault());
                return ms.ToArray();
            }
        }

        private static object PlainValue(DeviceIxneren dev, BaseConfig c, PropDescriptor pd)
        {
            var pi = c.GetType().GetProperty(pd.Name);
            Type t = pi.PropertyType;
            // A device that does not list its ports counts as zero ports, which gives empty
            // per-port values below.
            int ports = dev is IPortsList ? ((IPortsList)dev).Ports.Count : 0;
            if (t == typeof(MultiEnums))
            {
                // the VLAN memberships: Unmodified on every port, as DeviceBackbone22.GenerateOffline has them
                MultiEnums me = pd.Template != null ? (MultiEnums)((MultiEnums)pd.Template).Clone() : new MultiEnums(new Enum[ports]);
                for (int i = 0; i < me.Count; i++)
                    me[i].Value = Vlan6097Membership.Unmodified;
                return me;
            }
            // MultiEnums is handled before this general template clone, so a membership template
            // is still reset to Unmodified.
            if (pd.Template is ICloneable)
                return ((ICloneable)pd.Template).Clone();
            if (t == typeof(MultiBools))
                return new MultiBools(ports, false);
            // Remaining fallbacks in order: a string gives empty, an enum the first of
            // Enum.GetValues, an int its ValueMinValue if positive else 0 (min 10 gives 10, min -5
            // gives 0), value types or types with a parameterless constructor a new instance,
            // anything else null.
            if (t == typeof(string))
                return "";
            if (t.IsEnum)
                return Enum.GetValues(t).GetValue(0);
            if (t == typeof(int))
            {
                var min = pi.GetCustomAttributes(typeof(ValueMinValueAttribute), true).FirstOrDefault() as ValueMinValueAttribute;
                return min != null && min.MinValue > 0 ? min.MinValue : 0;
            }
            if (t.IsValueType || t.GetConstructor(Type.EmptyTypes) != null)
                return Activator.CreateInstance(t);
            return null;
        }
    }
}
