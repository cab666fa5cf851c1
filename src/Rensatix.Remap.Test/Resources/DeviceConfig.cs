using System;
using System.Collections;
using System.Globalization;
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
            return (byte[])DeviceConfigs.ResourceManager.GetObject(string.Format("{0}_v{1:000}", KeyName(product), version));
        }
    }
}
